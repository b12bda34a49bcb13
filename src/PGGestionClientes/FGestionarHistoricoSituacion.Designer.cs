namespace Modulo_GestionClientes
{
    partial class FGestionarHistoricoSituacion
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionarHistoricoSituacion));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PGPanelGestion = new PGNucleo.PGControlPanelGestion();
            this._DGVSituacion = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Fecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Info = new PGNucleo.PGDataGridViewColumn_Extra();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this._PGPanelGestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVSituacion)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._PGPanelGestion);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _PGPanelGestion
            // 
            this._PGPanelGestion.BackColor = System.Drawing.Color.Transparent;
            this._PGPanelGestion.BotonBajarEnabled = true;
            resources.ApplyResources(this._PGPanelGestion, "_PGPanelGestion");
            this._PGPanelGestion.BotonBajarVisible = false;
            this._PGPanelGestion.BotonEditarEnabled = true;
            this._PGPanelGestion.BotonEditarVisible = true;
            this._PGPanelGestion.BotonEliminarEnabled = true;
            this._PGPanelGestion.BotonEliminarVisible = true;
            this._PGPanelGestion.BotonExtra1Enabled = true;
            this._PGPanelGestion.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGPanelGestion.BotonExtra1Imagen")));
            this._PGPanelGestion.BotonExtra1Visible = false;
            this._PGPanelGestion.BotonExtra2Enabled = true;
            this._PGPanelGestion.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGPanelGestion.BotonExtra2Imagen")));
            this._PGPanelGestion.BotonExtra2Visible = false;
            this._PGPanelGestion.BotonNuevoEnabled = true;
            this._PGPanelGestion.BotonNuevoVisible = false;
            this._PGPanelGestion.BotonSubirEnabled = true;
            this._PGPanelGestion.BotonSubirVisible = false;
            this._PGPanelGestion.Controls.Add(this._DGVSituacion);
            this._PGPanelGestion.Imagen = null;
            this._PGPanelGestion.Name = "_PGPanelGestion";
            this._PGPanelGestion.SoloLectura = false;
            this._PGPanelGestion.Load += new System.EventHandler(this.pgControlPanelGestion1_Load);
            this._PGPanelGestion.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PGPanelGestion_BotonEliminarPulsado);
            this._PGPanelGestion.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PGPanelGestion_BotonEditarPulsado);
            // 
            // _DGVSituacion
            // 
            this._DGVSituacion.AllowUserToAddRows = false;
            this._DGVSituacion.AllowUserToDeleteRows = false;
            this._DGVSituacion.AllowUserToOrderColumns = true;
            this._DGVSituacion.AllowUserToResizeRows = false;
            this._DGVSituacion.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVSituacion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Info});
            resources.ApplyResources(this._DGVSituacion, "_DGVSituacion");
            this._DGVSituacion.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVSituacion.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._DGVSituacion.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVSituacion.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVSituacion.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVSituacion.MultiSelect = false;
            this._DGVSituacion.Name = "_DGVSituacion";
            this._DGVSituacion.ReadOnly = true;
            this._DGVSituacion.RowHeadersVisible = false;
            this._DGVSituacion.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVSituacion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Fecha
            // 
            resources.ApplyResources(this.Fecha, "Fecha");
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Info
            // 
            this.Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Info, "Info");
            this.Info.Name = "Info";
            this.Info.ReadOnly = true;
            // 
            // FGestionarHistoricoSituacion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FGestionarHistoricoSituacion";
            this.Load += new System.EventHandler(this.FGestionarHistoricoSituacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this._PGPanelGestion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVSituacion)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.PGControlPanelGestion _PGPanelGestion;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVSituacion;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Fecha;
        private PGNucleo.PGDataGridViewColumn_Extra Info;
    }
}
