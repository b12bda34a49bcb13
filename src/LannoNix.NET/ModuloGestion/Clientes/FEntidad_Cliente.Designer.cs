namespace Modulo_GestionClientes
{
    partial class FEntidad_Cliente
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            PGNucleo.PGTextoCompuesto.ParametrosPintado parametrosPintado1 = new PGNucleo.PGTextoCompuesto.ParametrosPintado();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEntidad_Cliente));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana5 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana6 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._PanelContactos = new PGNucleo.PGControlPanelGestion();
            this._DGVContactos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Imagen = new System.Windows.Forms.DataGridViewImageColumn();
            this.Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this._PanelSituacionActual = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._LabelSituacion = new PGNucleo.PGLabelCompuesto();
            this._PanelHistoricoSituacion = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._DGVHistorico = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Fecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Informacion = new PGNucleo.PGDataGridViewColumn_Extra();
            this._DatosPersonales = new PAComun.Controles.ControlDatosPersonales();
            this._CIPCliente = new PAComun.ControlInfoPersonalizada();
            this._PanelAgenda = new PGNucleo.PGControlPanelGestion();
            this._DGVAgenda = new PGNucleo.Controles.PGDataGridEnPanel();
            this.TELEFONO = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.NOMBRE = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.ALIAS = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.ESCONTACTO = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.ESTFNOCENTRO = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.VISIBLE = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.FAVORITO = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this._PanelPrendas = new PGNucleo.PGControlPanelGestion();
            this._GridPrendas = new PGNucleo.Controles.PGDataGridEnPanel();
            this._TAG_PRENDA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._TIPO_PRENDA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._COLOR_PRENDA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._TALLA_PRENDA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._TEMPORADA_PRENDA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            this.PanelCategoria3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            this.PanelCategoria4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            this.PanelCategoria5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            this.PanelCategoria6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            this._PanelContactos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVContactos)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PanelSituacionActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelSituacionActual.Panel)).BeginInit();
            this._PanelSituacionActual.Panel.SuspendLayout();
            this._PanelSituacionActual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PanelHistoricoSituacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelHistoricoSituacion.Panel)).BeginInit();
            this._PanelHistoricoSituacion.Panel.SuspendLayout();
            this._PanelHistoricoSituacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVHistorico)).BeginInit();
            this._PanelAgenda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVAgenda)).BeginInit();
            this._PanelPrendas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GridPrendas)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this._DatosPersonales);
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this._CIPCliente);
            // 
            // PanelCategoria3
            // 
            this.PanelCategoria3.Controls.Add(this._PanelContactos);
            // 
            // PanelCategoria4
            // 
            this.PanelCategoria4.Controls.Add(this.flowLayoutPanel2);
            // 
            // PanelCategoria5
            // 
            this.PanelCategoria5.Controls.Add(this._PanelAgenda);
            // 
            // PanelCategoria6
            // 
            this.PanelCategoria6.Controls.Add(this._PanelPrendas);
            // 
            // _PanelContactos
            // 
            resources.ApplyResources(this._PanelContactos, "_PanelContactos");
            this._PanelContactos.BackColor = System.Drawing.Color.Transparent;
            this._PanelContactos.BotonBajarEnabled = true;
            this._PanelContactos.BotonBajarVisible = false;
            this._PanelContactos.BotonEditarEnabled = true;
            this._PanelContactos.BotonEditarVisible = true;
            this._PanelContactos.BotonEliminarEnabled = true;
            this._PanelContactos.BotonEliminarVisible = true;
            this._PanelContactos.BotonExtra1Enabled = true;
            this._PanelContactos.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelContactos.BotonExtra1Imagen")));
            this._PanelContactos.BotonExtra1Visible = true;
            this._PanelContactos.BotonExtra2Enabled = true;
            this._PanelContactos.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelContactos.BotonExtra2Imagen")));
            this._PanelContactos.BotonExtra2Visible = false;
            this._PanelContactos.BotonNuevoEnabled = true;
            this._PanelContactos.BotonNuevoVisible = true;
            this._PanelContactos.BotonSubirEnabled = true;
            this._PanelContactos.BotonSubirVisible = false;
            this._PanelContactos.Controls.Add(this._DGVContactos);
            this._PanelContactos.Imagen = null;
            this._PanelContactos.Name = "_PanelContactos";
            this._PanelContactos.SoloLectura = false;
            this._PanelContactos.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelContactos_BotonNuevoPulsado);
            this._PanelContactos.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelContactos_BotonEliminarPulsado);
            this._PanelContactos.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelContactos_BotonEditarPulsado);
            this._PanelContactos.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelContactos_BotonExtra1Pulsado);
            // 
            // _DGVContactos
            // 
            this._DGVContactos.AllowUserToAddRows = false;
            this._DGVContactos.AllowUserToDeleteRows = false;
            this._DGVContactos.AllowUserToResizeColumns = false;
            this._DGVContactos.AllowUserToResizeRows = false;
            this._DGVContactos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVContactos.ColumnHeadersVisible = false;
            this._DGVContactos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Imagen,
            this.Info});
            resources.ApplyResources(this._DGVContactos, "_DGVContactos");
            this._DGVContactos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVContactos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this._DGVContactos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVContactos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVContactos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVContactos.MultiSelect = false;
            this._DGVContactos.Name = "_DGVContactos";
            this._DGVContactos.ReadOnly = true;
            this._DGVContactos.RowHeadersVisible = false;
            this._DGVContactos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVContactos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVContactos.ShowEditingIcon = false;
            this._DGVContactos.SuspenderRepintado = false;
            this._DGVContactos.CurrentCellChanged += new System.EventHandler(this._DGVContactos_CurrentCellChanged);
            // 
            // Col_Imagen
            // 
            resources.ApplyResources(this.Col_Imagen, "Col_Imagen");
            this.Col_Imagen.Name = "Col_Imagen";
            this.Col_Imagen.ReadOnly = true;
            // 
            // Info
            // 
            this.Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Info, "Info");
            this.Info.Name = "Info";
            this.Info.ReadOnly = true;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this._PanelSituacionActual);
            this.flowLayoutPanel2.Controls.Add(this._PanelHistoricoSituacion);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // _PanelSituacionActual
            // 
            resources.ApplyResources(this._PanelSituacionActual, "_PanelSituacionActual");
            this._PanelSituacionActual.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._PanelSituacionActual.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this._PanelSituacionActual.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridHeaderColumnCustom1;
            this._PanelSituacionActual.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._PanelSituacionActual.HeaderVisibleSecondary = false;
            this._PanelSituacionActual.Name = "_PanelSituacionActual";
            // 
            // _PanelSituacionActual.Panel
            // 
            this._PanelSituacionActual.Panel.Controls.Add(this._LabelSituacion);
            this._PanelSituacionActual.ValuesPrimary.Heading = resources.GetString("_PanelSituacionActual.ValuesPrimary.Heading");
            this._PanelSituacionActual.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_PanelSituacionActual.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "4B7F349CB4D34D524B7F349CB4D34D52";
            // 
            // _LabelSituacion
            // 
            this._LabelSituacion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._LabelSituacion, "_LabelSituacion");
            this._LabelSituacion.Name = "_LabelSituacion";
            parametrosPintado1.BolaApartado = null;
            parametrosPintado1.ColorSombra = System.Drawing.Color.Black;
            parametrosPintado1.ColorTexto = System.Drawing.Color.Black;
            parametrosPintado1.DibujarSombra = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.EllipsisWord;
            parametrosPintado1.FormatoTexto = stringFormat1;
            parametrosPintado1.FuenteNormal = new System.Drawing.Font("Segoe UI", 8.25F);
            parametrosPintado1.FuenteTitulo = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            parametrosPintado1.MargenX = 4;
            parametrosPintado1.MargenY = 4;
            this._LabelSituacion.ParametrosTexto = parametrosPintado1;
            this._LabelSituacion.TextoCompuesto.Descripcion = resources.GetString("resource.Descripcion");
            this._LabelSituacion.TextoCompuesto.Tag = null;
            this._LabelSituacion.TextoCompuesto.Titulo = resources.GetString("resource.Titulo");
            // 
            // _PanelHistoricoSituacion
            // 
            this._PanelHistoricoSituacion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._PanelHistoricoSituacion.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this._PanelHistoricoSituacion.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridHeaderColumnCustom1;
            this._PanelHistoricoSituacion.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._PanelHistoricoSituacion.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._PanelHistoricoSituacion, "_PanelHistoricoSituacion");
            this._PanelHistoricoSituacion.Name = "_PanelHistoricoSituacion";
            // 
            // _PanelHistoricoSituacion.Panel
            // 
            this._PanelHistoricoSituacion.Panel.Controls.Add(this._DGVHistorico);
            this._PanelHistoricoSituacion.ValuesPrimary.Heading = resources.GetString("_PanelHistoricoSituacion.ValuesPrimary.Heading");
            this._PanelHistoricoSituacion.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_PanelHistoricoSituacion.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.UniqueName = "0AA9FF6C4F2E45000AA9FF6C4F2E4500";
            // 
            // _DGVHistorico
            // 
            this._DGVHistorico.AllowUserToAddRows = false;
            this._DGVHistorico.AllowUserToDeleteRows = false;
            this._DGVHistorico.AllowUserToResizeRows = false;
            this._DGVHistorico.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Informacion});
            resources.ApplyResources(this._DGVHistorico, "_DGVHistorico");
            this._DGVHistorico.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVHistorico.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this._DGVHistorico.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHistorico.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHistorico.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHistorico.MultiSelect = false;
            this._DGVHistorico.Name = "_DGVHistorico";
            this._DGVHistorico.ReadOnly = true;
            this._DGVHistorico.RowHeadersVisible = false;
            this._DGVHistorico.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVHistorico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVHistorico.ShowCellErrors = false;
            this._DGVHistorico.ShowCellToolTips = false;
            this._DGVHistorico.ShowEditingIcon = false;
            this._DGVHistorico.ShowRowErrors = false;
            this._DGVHistorico.SuspenderRepintado = false;
            // 
            // Fecha
            // 
            resources.ApplyResources(this.Fecha, "Fecha");
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Informacion
            // 
            this.Informacion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Informacion, "Informacion");
            this.Informacion.Name = "Informacion";
            this.Informacion.ReadOnly = true;
            // 
            // _DatosPersonales
            // 
            this._DatosPersonales.DocumentoObligatorio = true;
            resources.ApplyResources(this._DatosPersonales, "_DatosPersonales");
            this._DatosPersonales.MostrarPIN = false;
            this._DatosPersonales.Name = "_DatosPersonales";
            this._DatosPersonales.OrigenDatos = null;
            this._DatosPersonales.SoloLectura = false;
            // 
            // _CIPCliente
            // 
            this._CIPCliente.ImagenCabecera = null;
            resources.ApplyResources(this._CIPCliente, "_CIPCliente");
            this._CIPCliente.MostrarCabecera = true;
            this._CIPCliente.Name = "_CIPCliente";
            this._CIPCliente.NumeroColumnas = 2;
            this._CIPCliente.OrigenDatos = null;
            this._CIPCliente.TextoCabecera = "Información personalizada del cliente";
            // 
            // _PanelAgenda
            // 
            this._PanelAgenda.BackColor = System.Drawing.Color.Transparent;
            this._PanelAgenda.BotonBajarEnabled = true;
            resources.ApplyResources(this._PanelAgenda, "_PanelAgenda");
            this._PanelAgenda.BotonBajarVisible = false;
            this._PanelAgenda.BotonEditarEnabled = true;
            this._PanelAgenda.BotonEditarVisible = true;
            this._PanelAgenda.BotonEliminarEnabled = true;
            this._PanelAgenda.BotonEliminarVisible = false;
            this._PanelAgenda.BotonExtra1Enabled = true;
            this._PanelAgenda.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAgenda.BotonExtra1Imagen")));
            this._PanelAgenda.BotonExtra1Visible = false;
            this._PanelAgenda.BotonExtra2Enabled = true;
            this._PanelAgenda.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAgenda.BotonExtra2Imagen")));
            this._PanelAgenda.BotonExtra2Visible = false;
            this._PanelAgenda.BotonNuevoEnabled = true;
            this._PanelAgenda.BotonNuevoVisible = false;
            this._PanelAgenda.BotonSubirEnabled = true;
            this._PanelAgenda.BotonSubirVisible = false;
            this._PanelAgenda.Controls.Add(this._DGVAgenda);
            this._PanelAgenda.Imagen = null;
            this._PanelAgenda.Name = "_PanelAgenda";
            this._PanelAgenda.SoloLectura = false;
            this._PanelAgenda.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAgenda_BotonEditarPulsado);
            // 
            // _DGVAgenda
            // 
            this._DGVAgenda.AllowUserToAddRows = false;
            this._DGVAgenda.AllowUserToDeleteRows = false;
            this._DGVAgenda.AllowUserToResizeRows = false;
            this._DGVAgenda.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVAgenda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TELEFONO,
            this.NOMBRE,
            this.ALIAS,
            this.ESCONTACTO,
            this.ESTFNOCENTRO,
            this.VISIBLE,
            this.FAVORITO});
            resources.ApplyResources(this._DGVAgenda, "_DGVAgenda");
            this._DGVAgenda.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVAgenda.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this._DGVAgenda.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAgenda.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAgenda.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAgenda.MultiSelect = false;
            this._DGVAgenda.Name = "_DGVAgenda";
            this._DGVAgenda.ReadOnly = true;
            this._DGVAgenda.RowHeadersVisible = false;
            this._DGVAgenda.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVAgenda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVAgenda.SuspenderRepintado = false;
            // 
            // TELEFONO
            // 
            this.TELEFONO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.TELEFONO, "TELEFONO");
            this.TELEFONO.Name = "TELEFONO";
            this.TELEFONO.ReadOnly = true;
            // 
            // NOMBRE
            // 
            this.NOMBRE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.NOMBRE, "NOMBRE");
            this.NOMBRE.Name = "NOMBRE";
            this.NOMBRE.ReadOnly = true;
            // 
            // ALIAS
            // 
            resources.ApplyResources(this.ALIAS, "ALIAS");
            this.ALIAS.Name = "ALIAS";
            this.ALIAS.ReadOnly = true;
            // 
            // ESCONTACTO
            // 
            this.ESCONTACTO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.ESCONTACTO.DefaultCellStyle = dataGridViewCellStyle1;
            this.ESCONTACTO.FalseValue = null;
            resources.ApplyResources(this.ESCONTACTO, "ESCONTACTO");
            this.ESCONTACTO.IndeterminateValue = null;
            this.ESCONTACTO.Name = "ESCONTACTO";
            this.ESCONTACTO.ReadOnly = true;
            this.ESCONTACTO.TrueValue = null;
            // 
            // ESTFNOCENTRO
            // 
            this.ESTFNOCENTRO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            this.ESTFNOCENTRO.DefaultCellStyle = dataGridViewCellStyle2;
            this.ESTFNOCENTRO.FalseValue = null;
            resources.ApplyResources(this.ESTFNOCENTRO, "ESTFNOCENTRO");
            this.ESTFNOCENTRO.IndeterminateValue = null;
            this.ESTFNOCENTRO.Name = "ESTFNOCENTRO";
            this.ESTFNOCENTRO.ReadOnly = true;
            this.ESTFNOCENTRO.TrueValue = null;
            // 
            // VISIBLE
            // 
            this.VISIBLE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            this.VISIBLE.DefaultCellStyle = dataGridViewCellStyle3;
            this.VISIBLE.FalseValue = null;
            resources.ApplyResources(this.VISIBLE, "VISIBLE");
            this.VISIBLE.IndeterminateValue = null;
            this.VISIBLE.Name = "VISIBLE";
            this.VISIBLE.ReadOnly = true;
            this.VISIBLE.TrueValue = null;
            // 
            // FAVORITO
            // 
            this.FAVORITO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = false;
            this.FAVORITO.DefaultCellStyle = dataGridViewCellStyle4;
            this.FAVORITO.FalseValue = null;
            resources.ApplyResources(this.FAVORITO, "FAVORITO");
            this.FAVORITO.IndeterminateValue = null;
            this.FAVORITO.Name = "FAVORITO";
            this.FAVORITO.ReadOnly = true;
            this.FAVORITO.TrueValue = null;
            // 
            // _PanelPrendas
            // 
            this._PanelPrendas.BackColor = System.Drawing.Color.Transparent;
            this._PanelPrendas.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelPrendas, "_PanelPrendas");
            this._PanelPrendas.BotonBajarVisible = false;
            this._PanelPrendas.BotonEditarEnabled = false;
            this._PanelPrendas.BotonEditarVisible = false;
            this._PanelPrendas.BotonEliminarEnabled = false;
            this._PanelPrendas.BotonEliminarVisible = true;
            this._PanelPrendas.BotonExtra1Enabled = true;
            this._PanelPrendas.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPrendas.BotonExtra1Imagen")));
            this._PanelPrendas.BotonExtra1Visible = false;
            this._PanelPrendas.BotonExtra2Enabled = true;
            this._PanelPrendas.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPrendas.BotonExtra2Imagen")));
            this._PanelPrendas.BotonExtra2Visible = false;
            this._PanelPrendas.BotonNuevoEnabled = true;
            this._PanelPrendas.BotonNuevoVisible = true;
            this._PanelPrendas.BotonSubirEnabled = false;
            this._PanelPrendas.BotonSubirVisible = false;
            this._PanelPrendas.Controls.Add(this._GridPrendas);
            this._PanelPrendas.Imagen = null;
            this._PanelPrendas.Name = "_PanelPrendas";
            this._PanelPrendas.SoloLectura = false;
            this._PanelPrendas.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPrendas_BotonNuevoPulsado);
            this._PanelPrendas.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPrendas_BotonEliminarPulsado);
            // 
            // _GridPrendas
            // 
            this._GridPrendas.AllowUserToAddRows = false;
            this._GridPrendas.AllowUserToDeleteRows = false;
            this._GridPrendas.AllowUserToResizeRows = false;
            this._GridPrendas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._GridPrendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._TAG_PRENDA,
            this._TIPO_PRENDA,
            this._COLOR_PRENDA,
            this._TALLA_PRENDA,
            this._TEMPORADA_PRENDA});
            resources.ApplyResources(this._GridPrendas, "_GridPrendas");
            this._GridPrendas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._GridPrendas.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this._GridPrendas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._GridPrendas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._GridPrendas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._GridPrendas.MultiSelect = false;
            this._GridPrendas.Name = "_GridPrendas";
            this._GridPrendas.ReadOnly = true;
            this._GridPrendas.RowHeadersVisible = false;
            this._GridPrendas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._GridPrendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._GridPrendas.SuspenderRepintado = false;
            // 
            // _TAG_PRENDA
            // 
            this._TAG_PRENDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this._TAG_PRENDA, "_TAG_PRENDA");
            this._TAG_PRENDA.Name = "_TAG_PRENDA";
            this._TAG_PRENDA.ReadOnly = true;
            // 
            // _TIPO_PRENDA
            // 
            this._TIPO_PRENDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._TIPO_PRENDA, "_TIPO_PRENDA");
            this._TIPO_PRENDA.Name = "_TIPO_PRENDA";
            this._TIPO_PRENDA.ReadOnly = true;
            // 
            // _COLOR_PRENDA
            // 
            this._COLOR_PRENDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._COLOR_PRENDA, "_COLOR_PRENDA");
            this._COLOR_PRENDA.Name = "_COLOR_PRENDA";
            this._COLOR_PRENDA.ReadOnly = true;
            // 
            // _TALLA_PRENDA
            // 
            this._TALLA_PRENDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this._TALLA_PRENDA, "_TALLA_PRENDA");
            this._TALLA_PRENDA.Name = "_TALLA_PRENDA";
            this._TALLA_PRENDA.ReadOnly = true;
            // 
            // _TEMPORADA_PRENDA
            // 
            this._TEMPORADA_PRENDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._TEMPORADA_PRENDA, "_TEMPORADA_PRENDA");
            this._TEMPORADA_PRENDA.Name = "_TEMPORADA_PRENDA";
            this._TEMPORADA_PRENDA.ReadOnly = true;
            // 
            // FEntidad_Cliente
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Visible = true;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            pgCategoriaVentana2.Visible = true;
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 3;
            pgCategoriaVentana3.Panel = this.PanelCategoria4;
            pgCategoriaVentana3.SoloLectura = false;
            pgCategoriaVentana3.Visible = true;
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 2;
            pgCategoriaVentana4.Panel = this.PanelCategoria3;
            pgCategoriaVentana4.SoloLectura = false;
            pgCategoriaVentana4.Visible = true;
            resources.ApplyResources(pgCategoriaVentana5, "pgCategoriaVentana5");
            pgCategoriaVentana5.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana5.NumPanel = 4;
            pgCategoriaVentana5.Panel = this.PanelCategoria5;
            pgCategoriaVentana5.SoloLectura = false;
            pgCategoriaVentana5.Visible = true;
            resources.ApplyResources(pgCategoriaVentana6, "pgCategoriaVentana6");
            pgCategoriaVentana6.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana6.NumPanel = 5;
            pgCategoriaVentana6.Panel = this.PanelCategoria6;
            pgCategoriaVentana6.SoloLectura = false;
            pgCategoriaVentana6.Visible = true;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Categorias.Add(pgCategoriaVentana5);
            this.Categorias.Add(pgCategoriaVentana6);
            this.Name = "FEntidad_Cliente";
            this.Load += new System.EventHandler(this.FEntidad_Cliente_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            this.PanelCategoria3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            this.PanelCategoria4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            this.PanelCategoria5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            this.PanelCategoria6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            this._PanelContactos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVContactos)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PanelSituacionActual.Panel)).EndInit();
            this._PanelSituacionActual.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PanelSituacionActual)).EndInit();
            this._PanelSituacionActual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PanelHistoricoSituacion.Panel)).EndInit();
            this._PanelHistoricoSituacion.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PanelHistoricoSituacion)).EndInit();
            this._PanelHistoricoSituacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVHistorico)).EndInit();
            this._PanelAgenda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVAgenda)).EndInit();
            this._PanelPrendas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GridPrendas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.PGControlPanelGestion _PanelContactos;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVContactos;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _PanelSituacionActual;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _PanelHistoricoSituacion;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVHistorico;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private PGNucleo.PGLabelCompuesto _LabelSituacion;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Fecha;
        private PGNucleo.PGDataGridViewColumn_Extra Informacion;
        private PAComun.Controles.ControlDatosPersonales _DatosPersonales;
        private System.Windows.Forms.DataGridViewImageColumn Col_Imagen;
        private PGNucleo.PGDataGridViewColumn_Extra Info;
        private PAComun.ControlInfoPersonalizada _CIPCliente;
        private PGNucleo.PGControlPanelGestion _PanelAgenda;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVAgenda;
        private PGNucleo.PGControlPanelGestion _PanelPrendas;
        private PGNucleo.Controles.PGDataGridEnPanel _GridPrendas;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _TAG_PRENDA;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _TIPO_PRENDA;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _COLOR_PRENDA;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _TALLA_PRENDA;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _TEMPORADA_PRENDA;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn TELEFONO;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn NOMBRE;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn ALIAS;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn ESCONTACTO;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn ESTFNOCENTRO;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn VISIBLE;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn FAVORITO;
    }
}
