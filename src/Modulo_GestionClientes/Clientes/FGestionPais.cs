/*
 * Edits one country record and its provinces in a Krypton form. The caller sets Pais and DC before
 * the form loads. Load binds the country to the field manager _GCPais and fills the grid with one
 * row per province, and each row's Tag holds its entity. The new, edit and delete buttons work
 * through a modal dialog or a confirmation and queue inserts or deletes on DC, which take effect
 * only when that context submits. The caller uses Validar and LeerDatosDeControles to check the
 * country fields and copy them back into Pais.
 */
namespace Modulo_GestionClientes
{
    using BD;
    using ComponentFactory.Krypton.Toolkit;
    using PGNucleo;
    using PGNucleo.Controles;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public class FGestionPais : KryptonForm
    {
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGControlPanelGestion _PGProvincias;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Nombre;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Codigo;
        private PGDataGridEnPanel _DGVProvincias;
        /// <summary>
        /// Field manager for the country's ID, Nombre and Codigo. InitializeComponent points it at
        /// the PAC_Pai type with no object, and EscribirDatosEnControles replaces that with the
        /// real Pais.
        /// </summary>
        private GestorClase _GCPais;
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid rows are read-only and selected whole, so provinces are changed
        /// only through the dialog. The country fields are declared in this order: ID hidden,
        /// Nombre required with Tamano 50, and Codigo with Tamano 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionPais));
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PGProvincias = new PGNucleo.PGControlPanelGestion();
            this._DGVProvincias = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Nombre = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Codigo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._GCPais = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this._PGProvincias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVProvincias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCPais)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._PGProvincias);
            this.kryptonPanel1.Controls.Add(this._GCPais);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            //
            // _PGProvincias
            //
            this._PGProvincias.BackColor = System.Drawing.Color.Transparent;
            this._PGProvincias.BotonBajarEnabled = true;
            resources.ApplyResources(this._PGProvincias, "_PGProvincias");
            this._PGProvincias.BotonBajarVisible = false;
            this._PGProvincias.BotonEditarEnabled = true;
            this._PGProvincias.BotonEditarVisible = true;
            this._PGProvincias.BotonEliminarEnabled = true;
            this._PGProvincias.BotonEliminarVisible = true;
            this._PGProvincias.BotonExtra1Enabled = true;
            this._PGProvincias.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGProvincias.BotonExtra1Imagen")));
            this._PGProvincias.BotonExtra1Visible = false;
            this._PGProvincias.BotonExtra2Enabled = true;
            this._PGProvincias.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGProvincias.BotonExtra2Imagen")));
            this._PGProvincias.BotonExtra2Visible = false;
            this._PGProvincias.BotonNuevoEnabled = true;
            this._PGProvincias.BotonNuevoVisible = true;
            this._PGProvincias.BotonSubirEnabled = true;
            this._PGProvincias.BotonSubirVisible = false;
            this._PGProvincias.Controls.Add(this._DGVProvincias);
            this._PGProvincias.Imagen = null;
            this._PGProvincias.Name = "_PGProvincias";
            this._PGProvincias.SoloLectura = false;
            this._PGProvincias.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PGProvincias_BotonEliminarPulsado);
            this._PGProvincias.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PGProvincias_BotonEditarPulsado);
            this._PGProvincias.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PGProvincias_BotonNuevoPulsado);

            // 
            // _DGVProvincias
            // 
            this._DGVProvincias.AllowUserToAddRows = false;
            this._DGVProvincias.AllowUserToDeleteRows = false;
            this._DGVProvincias.AllowUserToResizeRows = false;
            this._DGVProvincias.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVProvincias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Nombre,
            this.Col_Codigo});
            resources.ApplyResources(this._DGVProvincias, "_DGVProvincias");
            this._DGVProvincias.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVProvincias.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVProvincias.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVProvincias.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVProvincias.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVProvincias.Name = "_DGVProvincias";
            this._DGVProvincias.ReadOnly = true;
            this._DGVProvincias.RowHeadersVisible = false;
            this._DGVProvincias.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVProvincias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVProvincias.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVProvincias_CellDoubleClick);
            // 
            // Col_Nombre
            // 
            this.Col_Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Nombre, "Col_Nombre");
            this.Col_Nombre.Name = "Col_Nombre";
            this.Col_Nombre.ReadOnly = true;
            // 
            // Col_Codigo
            // 
            resources.ApplyResources(this.Col_Codigo, "Col_Codigo");
            this.Col_Codigo.Name = "Col_Codigo";
            this.Col_Codigo.ReadOnly = true;
            // 
            // _GCPais
            // 
            this._GCPais.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCPais.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.Nombre = "Codigo";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.Tag = null;
            campoTexto2.Tamano = 50;
            campoTexto2.ValorInicial = null;
            this._GCPais.Configuracion.Add(campoNumero1);
            this._GCPais.Configuracion.Add(campoTexto1);
            this._GCPais.Configuracion.Add(campoTexto2);
            this._GCPais.ImagenCabecera = null;
            resources.ApplyResources(this._GCPais, "_GCPais");
            this._GCPais.MostrarCabecera = true;
            this._GCPais.MostrarColumnaChecks = false;
            this._GCPais.Name = "_GCPais";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PAC_Pai,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCPais.OrigenDatos = origenDatos_Objeto1;
            this._GCPais.SeparacionCabecera = 13;
            this._GCPais.SeparacionVertical = 3;
            this._GCPais.SoloLectura = false;
            // 
            // FGestionPais
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FGestionPais";
            this.Load += new System.EventHandler(this.FGestionPais_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this._PGProvincias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVProvincias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCPais)).EndInit();
            this.ResumeLayout(false);

        }

        public FGestionPais()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the control values into the bound Pais. Validar reads the controls directly, so
        /// it can run before this.
        /// </summary>
        public void LeerDatosDeControles()
        {
            this._GCPais.LeerDatosDeControles();
        }

        /// <summary>
        /// Checks run in order: the field rules of _GCPais, then that no other country in DC has
        /// the typed Nombre, then that Pais has at least one province. The first failure shows its
        /// warning and returns false, and the later checks are skipped.
        /// </summary>
        public bool Validar()
        {
            if (!this._GCPais.ValidarCampos())
            {
                return false;
            }
            else if (this.DC.PAC_Pais.FirstOrDefault(x => x != this.Pais && x.Nombre == this._GCPais["Nombre"].Valor.ToString()) != null)
            {
                PGMessageBox.Avisar(global::Modulo_GestionClientes.Properties.Resources.FGestionPais_YaExisteUnPaisConEseNombre, global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises);
                return false;
            }
            else if (this.Pais.PAC_Provincias.Count == 0)
            {
                PGMessageBox.Avisar(global::Modulo_GestionClientes.Properties.Resources.FGestionPais_DebeIntroducirAlMenosUnaProvinciaAsociadaAlPai_Etc, global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises);
                return false;
            }
            else
            {
                return true;
            }
        }

        private void FGestionPais_Load(object sender, EventArgs e)
        {
            this.EscribirDatosEnControles();
        }

        /// <summary>
        /// Needs Pais already set. The grid is cleared first, so reloading does not duplicate rows.
        /// </summary>
        private void EscribirDatosEnControles()
        {
            this._GCPais.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PAC_Pai), this.Pais);
            this._GCPais.EscribirDatosEnControles();
            this._DGVProvincias.Rows.Clear();
            foreach (PAC_Provincia provincia in this.Pais.PAC_Provincias)
            {
                // Rows.Add(1) returns the index of the new row, which InsertarProvincia then
                // fills.
                this.InsertarProvincia(this._DGVProvincias.Rows.Add(1), provincia);
            }
        }

        private void InsertarProvincia(int indice, PAC_Provincia prov)
        {
            DataGridViewRow row = this._DGVProvincias.Rows[indice];
            // The Tag keeps the entity so that edit and delete can find the province from the
            // selected row.
            row.Tag = prov;
            row.Cells[this.Col_Nombre.Index].Value = prov.Nombre;
            row.Cells[this.Col_Codigo.Index].Value = string.IsNullOrEmpty(prov.Codigo) ? "" : prov.Codigo;
        }

        private void _PGProvincias_BotonNuevoPulsado(object sender)
        {
            // The province is new and unattached. It is linked and queued for insert only if the
            // dialog is accepted.
            this.VentanaEdicionProvincia(true, new PAC_Provincia());
        }

        private void _PGProvincias_BotonEditarPulsado(object sender)
        {
            this.EditarProvincia();
        }

        private void _DGVProvincias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.EditarProvincia();
        }

        /// <summary>
        /// Shared by the edit button and by double-click. Does nothing when no row is current.
        /// </summary>
        private void EditarProvincia()
        {
            if (this._DGVProvincias.CurrentRow != null)
            {
                this.VentanaEdicionProvincia(false, this._DGVProvincias.CurrentRow.Tag as PAC_Provincia);
            }
        }

        private void _PGProvincias_BotonEliminarPulsado(object sender)
        {
            if (this._DGVProvincias.CurrentRow != null)
            {
                string mensaje = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_EstaAccionEliminaraCompletamenteLaProvinciaSel_Etc;
                string titulo = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises;
                if (PGMessageBox.Preguntar(mensaje, titulo))
                {
                    PAC_Provincia prov = this._DGVProvincias.CurrentRow.Tag as PAC_Provincia;
                    // A province that still has addresses is kept, and only a warning is shown.
                    if (prov.PAC_Direccions.Count > 0)
                    {
                        mensaje = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_LaProvinciaSeleccionadaNoSePuedeEliminarPorque_Etc;
                        titulo = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises;
                        PGMessageBox.Avisar(mensaje, titulo);
                    }
                    else
                    {
                        // Removing the row, clearing the country link and queuing the delete
                        // happen together. The delete reaches the database only when DC submits.
                        this._DGVProvincias.Rows.Remove(this._DGVProvincias.CurrentRow);
                        prov.PAC_Pai = null;
                        this.DC.PAC_Provincias.DeleteOnSubmit(prov);
                    }
                }
            }
        }

        /// <summary>
        /// Edits provincia through a short-lived GestorClase shown in a modal dialog. Acceptance is
        /// gated by dialogo_OnAceptar, which copies the fields into provincia.
        /// </summary>
        private void VentanaEdicionProvincia(bool nuevo, PAC_Provincia provincia)
        {
            string titulo;
            if (nuevo)
            {
                titulo = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_NuevaProvincia;
            }
            else
            {
                titulo = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_EditandoProvincia;
            }
            string descripcion = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_IntroduzcaLaInformacionDeLaProvincia;
            GestorClase gc = new GestorClase();
            gc.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PAC_Provincia), provincia);
            // Fields are generated from the PAC_Provincia type. ID and IDPais are then hidden
            // because the country link is set in code.
            gc.RegenerarConfiguracionDefecto();
            gc["ID"].Visible = false;
            gc["Nombre"].Etiqueta = global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_Nombre;
            gc["Nombre"].TextoAyuda = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_NombreDeLaProvincia;
            gc["Codigo"].Etiqueta = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_Codigo;
            gc["Codigo"].TextoAyuda = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_CodigoParaIdentificarLaProvincia;
            gc["IDPais"].Visible = false;
            gc.EscribirDatosEnControles();
            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(this.dialogo_OnAceptar);
            if (dialogo.Mostrar(titulo, descripcion, gc))
            {
                // The province is linked to Pais only after acceptance. A cancelled new province
                // therefore stays detached and is never compared as a sibling.
                provincia.PAC_Pai = this.Pais;
                if (nuevo)
                {
                    // A new province gets a fresh grid row. An edit rewrites the row that is
                    // current when the dialog closes.
                    this.DC.PAC_Provincias.InsertOnSubmit(provincia);
                    this.InsertarProvincia(this._DGVProvincias.Rows.Add(1), provincia);
                }
                else
                {
                    this.InsertarProvincia(this._DGVProvincias.CurrentRow.Index, provincia);
                }
            }
            dialogo.Dispose();
        }

        /// <summary>
        /// Runs when the dialog's accept is pressed, and returning false keeps the dialog open. The
        /// typed name is compared with the sibling provinces before LeerDatosDeControles runs, and
        /// x != prov leaves the province itself out. So keeping Norte named Norte passes, while
        /// renaming it to an existing sibling called Sur is refused.
        /// </summary>
        private bool dialogo_OnAceptar(object sender)
        {
            GestorClase gc = (sender as PGDialogoModal).Control as GestorClase;
            PAC_Provincia prov = (gc.OrigenDatos as GestorClase.OrigenDatos_Objeto).Objeto as PAC_Provincia;
            if (!this.Pais.PAC_Provincias.Any(x => x != prov && x.Nombre == gc["Nombre"].Valor.ToString()))
            {
                gc.LeerDatosDeControles();
                return true;
            }
            else
            {
                string mensaje = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_YaExisteUnaProvinciaConElMismoNombreAsociadaAl_Etc;
                string titulo = global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises;
                PGMessageBox.Avisar(mensaje, titulo);
                return false;
            }
        }

        /// <summary>
        /// Must be set before the form is shown, because Load, Validar and every province action
        /// read it.
        /// </summary>
        public PAC_Pai Pais { get; set; }

        /// <summary>
        /// Data context where province inserts and deletes are queued and where country names are
        /// checked for duplicates.
        /// </summary>
        public BDDataContext DC { get; set; }
    }
}
