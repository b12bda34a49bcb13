/*
 * Builds the client module's configuration window from four category panels: custom client info,
 * the reasons allowed for each client situation type, generic types, and countries with their
 * provinces. Cargar opens one LINQ to SQL context and loads situation types and reasons. That
 * context is shared by the reason pages, the country pages and the country dialog.
 * EscribirDatosEnControles builds navigator pages from the loaded entities, and
 * LeerDatosDeControles copies checkbox states back into them. Country inserts and deletes are
 * queued on the context at once, and Guardar submits everything, so Cargar must run before the
 * other interface methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using PAComun;

namespace Modulo_GestionClientes
{
   public class FConfiguracion : PGNucleo.PGVentanaConfiguracion, PGNucleo.PGIFormularioConfiguracion
   {
      #region Variables internas
      /// <summary>
      /// Created in Cargar and null before it; its pending changes are what HayDatosModificados
      /// inspects and Guardar submits.
      /// </summary>
      private BD.BDDataContext _DC;
      /// <summary>
      /// Loaded once in Cargar; each situation type becomes one page of _NavMotivoSituacion.
      /// </summary>
      private List<BD.CLI_TipoSituacionCliente> _ListaTipoSituacion;
      /// <summary>
      /// Every situation page lists all these reasons in this order, so checklist index i always
      /// corresponds to element i here.
      /// </summary>
      private List<BD.CLI_TipoMotivoSituacionCliente> _ListaMotivos;
      #endregion

      #region Controles
      private System.ComponentModel.IContainer components = null;
      private PAComun.GestorInfoPersonalizada _CIPCliente;
      private KryptonNavigator _NavMotivoSituacion;
      private KryptonHeaderGroup _HMotivos;
      private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
      private PAComun.ControlTipos _ControlTipos;
      private KryptonNavigator _KNPaises;
      private KryptonPage kryptonPage1;
      private PGNucleo.PGControlPanelGestion _PanelPaises;
      private KryptonPage kryptonPage2;
      #endregion

      #region Constructores
      public FConfiguracion()
      {
         // When the base window says not to initialize components, every control field stays null.
         if (!PGNucleo.PGVentana.InicializarComponentes)
            return;

         InitializeComponent();
      }
      #endregion

      #region Métodos Motivos Situación
      private void CargarListaMotivosSituacion()
      {
          // The loop ends only because disposing a page takes it out of Pages; this also drops the
          // designer placeholder page.
          while (_NavMotivoSituacion.Pages.Count > 0)
              _NavMotivoSituacion.Pages.First().Dispose();
          _NavMotivoSituacion.Pages.Clear();

         foreach (BD.CLI_TipoSituacionCliente sit in _ListaTipoSituacion)
            CrearPaginaSituacion(sit);
      }
      private void CrearPaginaSituacion(BD.CLI_TipoSituacionCliente situacion)
      {
          KryptonPage pagina = new KryptonPage();
         pagina.Text = situacion.Nombre;
         // Names follow the current page count, so pages become pagina0, pagina1, … in list order.
         pagina.Name = "pagina" + _NavMotivoSituacion.Pages.Count.ToString();
         pagina.Tag = situacion;

         KryptonCheckedListBox ckb = new KryptonCheckedListBox();
         ckb.Size = new System.Drawing.Size(300, 300);
         ckb.Location = new System.Drawing.Point(40, 20);
         ckb.BorderStyle = PaletteBorderStyle.ButtonForm;
         ckb.CheckOnClick = true;

         int i = 0;
         foreach (BD.CLI_TipoMotivoSituacionCliente mot in _ListaMotivos)
         {
             KryptonListItem item = new KryptonListItem();
            item.Tag = mot;
            item.ShortText = mot.Nombre;

            ckb.Items.Add(item);
            // Item i was just added at index i. It is ticked when the situation already has a link
            // row to this reason's ID; for example, links to IDs 2 and 5 tick only those two
            // reasons.
            ckb.SetItemChecked(i, situacion.CLI_Motivo_SituacionClientes.Select(x => x.IDTipoMotivoSituacionCliente).Contains(mot.ID));

            i++;
         }

         pagina.Controls.Add(ckb);
         _NavMotivoSituacion.Pages.Add(pagina);
      }
      private void LeerPaginaSituacion(KryptonPage pagina)
      {
         BD.CLI_TipoSituacionCliente sit = pagina.Tag as BD.CLI_TipoSituacionCliente;
          // Relies on the checklist being the page's first control, as CrearPaginaSituacion adds
          // it.
          KryptonCheckedListBox ckb = pagina.Controls[0] as KryptonCheckedListBox;

         int i = 0;
         foreach (object item in ckb.Items)
         {
            // Every item is visited: ticked ones gain a link if missing and unticked ones lose an
            // existing link, so the entity set mirrors the whole page.
            if (ckb.GetItemChecked(i))
               NuevoMotivoSituacion(sit, (item as KryptonListItem).Tag as BD.CLI_TipoMotivoSituacionCliente);
            else
               EliminarMotivoSituacion(sit, (item as KryptonListItem).Tag as BD.CLI_TipoMotivoSituacionCliente);
            i++;
         }
      }
      private void NuevoMotivoSituacion(BD.CLI_TipoSituacionCliente situacion, BD.CLI_TipoMotivoSituacionCliente motivo)
      {
         // Matching on both IDs keeps an already ticked reason from getting a second link row.
         BD.CLI_Motivo_SituacionCliente mot = situacion.CLI_Motivo_SituacionClientes.FirstOrDefault(x => x.IDTipoSituacionCliente == situacion.ID && x.IDTipoMotivoSituacionCliente == motivo.ID);
         if (mot == null)
         {
            mot = new BD.CLI_Motivo_SituacionCliente();
            // The link is tied through associations, not ID values, so it also works for reasons
            // and situations whose IDs are not yet assigned.
            mot.CLI_TipoMotivoSituacionCliente = motivo;
            situacion.CLI_Motivo_SituacionClientes.Add(mot);
         }
      }
      private void EliminarMotivoSituacion(BD.CLI_TipoSituacionCliente situacion, BD.CLI_TipoMotivoSituacionCliente motivo)
      {
         BD.CLI_Motivo_SituacionCliente mot = situacion.CLI_Motivo_SituacionClientes.FirstOrDefault(x => x.IDTipoSituacionCliente == situacion.ID && x.IDTipoMotivoSituacionCliente == motivo.ID);
         // Unticking a reason that was never linked does nothing.
         if (mot != null)
            situacion.CLI_Motivo_SituacionClientes.Remove(mot);
      }
      #endregion

      #region Implementación interfaz
      /// <summary>
      /// Nothing is reloaded here after changes are discarded or refreshed.
      /// </summary>
      void PGNucleo.PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
      {
      }
      public void Cargar()
      {
         _DC = new BD.BDDataContext();

         // Makes each situation query bring its link rows, and each link its reason, so building
         // pages does not query per situation.
         var ops = new System.Data.Linq.DataLoadOptions();
         ops.LoadWith<BD.CLI_TipoSituacionCliente>(t => t.CLI_Motivo_SituacionClientes);
         ops.LoadWith<BD.CLI_Motivo_SituacionCliente>(m => m.CLI_TipoMotivoSituacionCliente);

         // LINQ to SQL only accepts load options before the context runs its first query, so this
         // must precede the ToList calls.
         _DC.LoadOptions = ops;

         _ListaTipoSituacion = _DC.CLI_TipoSituacionClientes.ToList();
         _ListaMotivos = _DC.CLI_TipoMotivoSituacionClientes.ToList();

         _CIPCliente.NombreEntidad = "CLI_Cliente";
          // Set here so it is in place before EscribirDatosEnControles calls LeerDatosDeBD on this
          // control.
          _ControlTipos.IDModulo = 3000;
      }
      public bool HayDatosModificados()
      {
         // Link changes only show up after LeerDatosDeControles has run, while country inserts and
         // deletes count as soon as they are queued.
         return
            _CIPCliente.HayDatosModificados() ||
            _ControlTipos.HayDatosModificados() ||
            _DC.GetChangeSet().Deletes.Count > 0 ||
            _DC.GetChangeSet().Updates.Count > 0 ||
            _DC.GetChangeSet().Inserts.Count > 0;
      }
      public void Guardar()
      {
         // Runs in order; if a step throws, the later ones, including SubmitChanges, do not run.
         _CIPCliente.GuardarCambios();
         _ControlTipos.GuardarDatosEnBD();
         _DC.SubmitChanges();
      }
      public void EscribirDatosEnControles()
      {
         _CIPCliente.EscribirDatosEnControles();
         // Rebuilds the reason pages from the entities, so ticks reflect the current state of _DC.
         CargarListaMotivosSituacion();
         _ControlTipos.LeerDatosDeBD();
         _ControlTipos.EscribirDatosEnControles();
          CargarListaPaises();
      }
      public void LeerDatosDeControles()
      {
         // Countries are not read here, because the country dialog writes into its entity when
         // accepted.
         _CIPCliente.LeerDatosDeControles();
         
         foreach (KryptonPage pag in _NavMotivoSituacion.Pages)
            LeerPaginaSituacion(pag);

         _ControlTipos.LeerDatosDeControles();         
      }
      public bool ValidarControles()
      {
         // Only the custom info control is validated.
         return _CIPCliente.Validar();
      }
      public void Validar()
      {      
      }
      #endregion

      private void FConfiguracion_Load(object sender, EventArgs e)
      {
         Text = global::Modulo_GestionClientes.Properties.Resources.ApartadoConfigCliente_DescripcionApartado;

         bool permiteEliminar = false;
         // Delete permission for both controls comes from the session's section with ID 3002. If
         // the session has no such section, deletion stays disabled.
         PGNucleo.PGApartado apartado = ContenedorCliente.Sesion.Apartados.FirstOrDefault(a => a.ID == 3002);
         if (apartado != null)
            permiteEliminar = ContenedorCliente.Sesion.PermisoApartado[apartado].Eliminar;

         _ControlTipos.PermiteEliminar = permiteEliminar;
         _CIPCliente.PermiteEliminar = permiteEliminar;
      }

      #region PAISES 
      private void CargarListaPaises()
      {
          // Same disposal loop as for the reason pages; it also removes the designer placeholder
          // page.
          while (_KNPaises.Pages.Count > 0)
              _KNPaises.Pages.First().Dispose();

          foreach (BD.PAC_Pai pais in _DC.PAC_Pais)
              CargarPais(pais);
      }
      private void CargarPais(BD.PAC_Pai pais)
      {
          KryptonPage pagina = null;
          // Finds an existing page by reference equality of its Tag, so re-editing a country
          // refreshes its page instead of adding a second one.
          foreach (KryptonPage pag in _KNPaises.Pages)
          {
              if (pag.Tag as BD.PAC_Pai == pais)
              {
                  pagina = pag;
                  break;
              }
          }

          if (pagina == null)
          {
              pagina = new KryptonPage();
              _KNPaises.Pages.Add(pagina);
          }

          // Set again on every call so that a renamed country updates its tab.
          pagina.Name = pais.Nombre;
          pagina.Text = pais.Nombre;
          pagina.Tag = pais;

          CargarProvinciasPais(pagina, pais);
      }
      private void CargarProvinciasPais(KryptonPage pagina, BD.PAC_Pai pais)
      {
          PGNucleo.Controles.PGDataGridEnPanel dg = null;
          // Reuses the page's first grid and clears its rows, so reloading does not duplicate
          // provinces.
          foreach (Control control in pagina.Controls)
          {
              if (control is PGNucleo.Controles.PGDataGridEnPanel)
              {
                  dg = control as PGNucleo.Controles.PGDataGridEnPanel;
                  dg.Rows.Clear();
                  break;
              }
          }
         
          // The grid and its columns are created once per page. Rows below address cells by the
          // column keys "Nombre" and "Codigo".
          if (dg == null)
          {
              dg = new PGNucleo.Controles.PGDataGridEnPanel();
              pagina.Controls.Add(dg);
              dg.Dock = DockStyle.Fill;

              dg.Columns.Add("Nombre", global::Modulo_GestionClientes.Properties.Resources.FConfiguracion_Provincias);
              dg.Columns.Add("Codigo", global::Modulo_GestionClientes.Properties.Resources.FGestionPais_Codigo);
              dg.Columns["Codigo"].Width = 70;
              dg.Columns["Nombre"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
          }

          // Provinces are sorted by name, each row tagged with its entity, and a null or empty
          // code is shown as an empty string.
          foreach (BD.PAC_Provincia prov in pais.PAC_Provincias.OrderBy(x => x.Nombre))
          {
              DataGridViewRow row = dg.Rows[dg.Rows.Add()];
              row.Tag = prov;
              row.Cells["Nombre"].Value = prov.Nombre;
              row.Cells["Codigo"].Value = string.IsNullOrEmpty(prov.Codigo) ? "" : prov.Codigo;
          }
      }
      private void _PanelPaises_BotonEditarPulsado(object sender)
      {
          // With no country page selected, the button does nothing.
          if (_KNPaises.SelectedPage == null)
              return;

          EditarEntradaPais(false, _KNPaises.SelectedPage.Tag as BD.PAC_Pai);
      }
      private void _PanelPaises_BotonEliminarPulsado(object sender)
      {
          if (_KNPaises.SelectedPage == null)
              return;

          // Confirmation is asked before the reference check, so a refused delete can still end in
          // the warning below.
          if (!PGNucleo.PGMessageBox.Preguntar(global::Modulo_GestionClientes.Properties.Resources.FConfiguracion_EstaAccionEliminaraPermanentementeElPaisSelecc_Etc, global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises))
              return;


          BD.PAC_Pai pais = _KNPaises.SelectedPage.Tag as BD.PAC_Pai;

          //Comprobar referencias en posibles tablas ajenas
          foreach (BD.PAC_Provincia prov in pais.PAC_Provincias)
          {
              // A single province with addresses blocks deleting the whole country.
              if (prov.PAC_Direccions.Count > 0)
              {
                  PGNucleo.PGMessageBox.Avisar(global::Modulo_GestionClientes.Properties.Resources.FConfiguracion_NoSePuedeEliminarElRegistroDelPaisPorqueAlguna_Etc, global::Modulo_GestionClientes.Properties.Resources.FGestionPais_GestionDePaises);
                  return;
              }
          }

          // The page disappears at once, but rows are only queued for deletion; they leave the
          // database on Guardar's SubmitChanges.
          _KNPaises.Pages.Remove(_KNPaises.SelectedPage);

          _DC.PAC_Provincias.DeleteAllOnSubmit(pais.PAC_Provincias);
          _DC.PAC_Pais.DeleteOnSubmit(pais); 
      }
      private void _PanelPaises_BotonNuevoPulsado(object sender)
      {
          // The new entity is not attached to the context until the dialog is accepted.
          BD.PAC_Pai pais = new BD.PAC_Pai();
          EditarEntradaPais(true, pais);
      }
      /// <summary>
      /// Opens FGestionPais on the given entity with the shared context. After acceptance, a new
      /// country is queued for insert and its page is built or refreshed.
      /// </summary>
      private void EditarEntradaPais(bool nuevo, BD.PAC_Pai pais)
      {
          FGestionPais fg = new FGestionPais();
          fg.Pais = pais;
          fg.DC = _DC;
          PGNucleo.PGDialogoModal dialogo = new PGNucleo.PGDialogoModal();

          string titulo;
          if (nuevo)
          {
              titulo = global::Modulo_GestionClientes.Properties.Resources.FConfiguracion_InsertandoPais;
          }
          else
          {
              titulo = global::Modulo_GestionClientes.Properties.Resources.FConfiguracion_EditandoPais;
          }
          string descripcion = global::Modulo_GestionClientes.Properties.Resources.FConfiguracion_IntroduzcaLaInformacionDelPaisYDeSusProvincias;
          // The handler goes on a fresh dialog each call, so it never gets a second subscription.
          dialogo.OnAceptar += dialogo_OnAceptar;
          if (dialogo.Mostrar(titulo, descripcion, fg))
          {
              if (nuevo)
              {
                  _DC.PAC_Pais.InsertOnSubmit(pais);
              }

              CargarPais(pais);
          }
          // Disposed whether the dialog was accepted or not.
          dialogo.Dispose();
      }
      /// <summary>
      /// Copies the dialog's controls into the entity only when validation passes, and returns
      /// false without copying otherwise.
      /// </summary>
      private bool dialogo_OnAceptar(object sender)
      {
          FGestionPais fg = (sender as PGNucleo.PGDialogoModal).Control as FGestionPais;
          if (fg.Validar())
          {
              fg.LeerDatosDeControles();
              return true;
          }

          return false;
      }
      #endregion

      #region Código generado por el diseñador
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Places the four controls in the first four category panels and registers categories
      /// numbered 0 to 3. It also wires Load and the country panel's New, Delete and Edit buttons.
      /// The placeholder pages added here are disposed by the page-loading methods.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfiguracion));
         PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
         PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
         PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
         PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
         this._NavMotivoSituacion = new KryptonNavigator();
         this.kryptonPage2 = new KryptonPage();
         this._HMotivos = new KryptonHeaderGroup();
         this.buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
         this._CIPCliente = new PAComun.GestorInfoPersonalizada();
         this._ControlTipos = new PAComun.ControlTipos();
         this._KNPaises = new KryptonNavigator();
         this.kryptonPage1 = new KryptonPage();
         this._PanelPaises = new PGNucleo.PGControlPanelGestion();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
         this.PanelCategoria1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
         this.PanelCategoria2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
         this.PanelCategoria3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
         this.PanelCategoria4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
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
         ((System.ComponentModel.ISupportInitialize)(this._NavMotivoSituacion)).BeginInit();
         this._NavMotivoSituacion.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._HMotivos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._HMotivos.Panel)).BeginInit();
         this._HMotivos.Panel.SuspendLayout();
         this._HMotivos.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._KNPaises)).BeginInit();
         this._KNPaises.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
         this._PanelPaises.SuspendLayout();
         this.SuspendLayout();
         // 
         // PanelCategoria1
         // 
         this.PanelCategoria1.Controls.Add(this._CIPCliente);
         // 
         // PanelCategoria2
         // 
         this.PanelCategoria2.Controls.Add(this._HMotivos);
         // 
         // PanelCategoria3
         // 
         this.PanelCategoria3.Controls.Add(this._ControlTipos);
         // 
         // PanelCategoria4
         // 
         this.PanelCategoria4.Controls.Add(this._PanelPaises);
         // 
         // _NavMotivoSituacion
         // 
         this._NavMotivoSituacion.Bar.BarMapText = MapKryptonPageText.Text;
         this._NavMotivoSituacion.Bar.BarOrientation = VisualOrientation.Left;
         this._NavMotivoSituacion.Bar.CheckButtonStyle = ButtonStyle.Form;
         this._NavMotivoSituacion.Bar.ItemMinimumSize = new System.Drawing.Size(150, 20);
         this._NavMotivoSituacion.Bar.ItemOrientation = ButtonOrientation.FixedTop;
         this._NavMotivoSituacion.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
         this._NavMotivoSituacion.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
         this._NavMotivoSituacion.Button.CloseButtonDisplay = ButtonDisplay.Hide;
         this._NavMotivoSituacion.Button.ContextButtonDisplay = ButtonDisplay.Hide;
         this._NavMotivoSituacion.Group.GroupBackStyle = PaletteBackStyle.ControlClient;
         this._NavMotivoSituacion.Group.GroupBorderStyle = PaletteBorderStyle.ControlClient;
         resources.ApplyResources(this._NavMotivoSituacion, "_NavMotivoSituacion");
         this._NavMotivoSituacion.Name = "_NavMotivoSituacion";
         this._NavMotivoSituacion.NavigatorMode = NavigatorMode.BarCheckButtonGroupOutside;
         this._NavMotivoSituacion.Pages.AddRange(new KryptonPage[] {
            this.kryptonPage2});
         this._NavMotivoSituacion.Panel.PanelBackStyle = PaletteBackStyle.ControlClient;
         this._NavMotivoSituacion.SelectedIndex = 0;
         // 
         // kryptonPage2
         // 
         this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
         this.kryptonPage2.Flags = 65534;
         this.kryptonPage2.LastVisibleSet = true;
         resources.ApplyResources(this.kryptonPage2, "kryptonPage2");
         this.kryptonPage2.Name = "kryptonPage2";
         this.kryptonPage2.UniqueName = "EFAB3F737DE946109FACB52AD673B075";
         // 
         // _HMotivos
         // 
         resources.ApplyResources(this._HMotivos, "_HMotivos");
         this._HMotivos.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
         this._HMotivos.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
         this._HMotivos.HeaderStylePrimary = HeaderStyle.Custom2;
         this._HMotivos.HeaderVisibleSecondary = false;
         this._HMotivos.Name = "_HMotivos";
         // 
         // _HMotivos.Panel
         // 
         this._HMotivos.Panel.Controls.Add(this._NavMotivoSituacion);
         this._HMotivos.ValuesPrimary.Heading = resources.GetString("_HMotivos.ValuesPrimary.Heading");
         this._HMotivos.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HMotivos.ValuesPrimary.Image")));
         // 
         // buttonSpecHeaderGroup1
         // 
         resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
         this.buttonSpecHeaderGroup1.UniqueName = "A04CAFFC808143CAA04CAFFC808143CA";
         // 
         // _CIPCliente
         // 
         resources.ApplyResources(this._CIPCliente, "_CIPCliente");
         this._CIPCliente.BackColor = System.Drawing.Color.Transparent;
         this._CIPCliente.Name = "_CIPCliente";
         this._CIPCliente.NombreEntidad = "CLI_Cliente";
         this._CIPCliente.PermiteEliminar = true;
         // 
         // _ControlTipos
         // 
         resources.ApplyResources(this._ControlTipos, "_ControlTipos");
         this._ControlTipos.IDModulo = null;
         this._ControlTipos.Name = "_ControlTipos";
         this._ControlTipos.PermiteEditarIdsSistema = false;
         this._ControlTipos.PermiteEliminar = false;
         // 
         // _KNPaises
         // 
         this._KNPaises.Bar.BarMapText = MapKryptonPageText.Text;
         this._KNPaises.Bar.BarOrientation = VisualOrientation.Left;
         this._KNPaises.Bar.CheckButtonStyle = ButtonStyle.Form;
         this._KNPaises.Bar.ItemMinimumSize = new System.Drawing.Size(150, 20);
         this._KNPaises.Bar.ItemOrientation = ButtonOrientation.FixedTop;
         this._KNPaises.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
         this._KNPaises.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
         this._KNPaises.Button.CloseButtonDisplay = ButtonDisplay.Hide;
         this._KNPaises.Group.GroupBackStyle = PaletteBackStyle.ControlClient;
         this._KNPaises.Group.GroupBorderStyle = PaletteBorderStyle.ControlClient;
         resources.ApplyResources(this._KNPaises, "_KNPaises");
         this._KNPaises.Name = "_KNPaises";
         this._KNPaises.NavigatorMode = NavigatorMode.BarCheckButtonGroupOutside;
         this._KNPaises.Pages.AddRange(new KryptonPage[] {
            this.kryptonPage1});
         this._KNPaises.Panel.PanelBackStyle = PaletteBackStyle.ControlClient;
         this._KNPaises.SelectedIndex = 0;
         // 
         // kryptonPage1
         // 
         this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
         this.kryptonPage1.Flags = 65534;
         this.kryptonPage1.LastVisibleSet = true;
         resources.ApplyResources(this.kryptonPage1, "kryptonPage1");
         this.kryptonPage1.Name = "kryptonPage1";
         this.kryptonPage1.UniqueName = "A3FD1BF037DD4D11779E4BE30F6288B0";
         // 
         // _PanelPaises
         // 
         resources.ApplyResources(this._PanelPaises, "_PanelPaises");
         this._PanelPaises.BackColor = System.Drawing.Color.Transparent;
         this._PanelPaises.BotonBajarEnabled = true;
         this._PanelPaises.BotonBajarVisible = false;
         this._PanelPaises.BotonEditarEnabled = true;
         this._PanelPaises.BotonEditarVisible = true;
         this._PanelPaises.BotonEliminarEnabled = true;
         this._PanelPaises.BotonEliminarVisible = true;
         this._PanelPaises.BotonExtra1Enabled = true;
         this._PanelPaises.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPaises.BotonExtra1Imagen")));
         this._PanelPaises.BotonExtra1Visible = false;
         this._PanelPaises.BotonExtra2Enabled = true;
         this._PanelPaises.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPaises.BotonExtra2Imagen")));
         this._PanelPaises.BotonExtra2Visible = false;
         this._PanelPaises.BotonNuevoEnabled = true;
         this._PanelPaises.BotonNuevoVisible = true;
         this._PanelPaises.BotonSubirEnabled = true;
         this._PanelPaises.BotonSubirVisible = false;
         this._PanelPaises.Controls.Add(this._KNPaises);
         this._PanelPaises.Imagen = null;
         this._PanelPaises.Name = "_PanelPaises";
         this._PanelPaises.SoloLectura = false;
         this._PanelPaises.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPaises_BotonNuevoPulsado);
         this._PanelPaises.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPaises_BotonEliminarPulsado);
         this._PanelPaises.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPaises_BotonEditarPulsado);
         // 
         // FConfiguracion
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
         pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
         pgCategoriaVentana1.NumPanel = 0;
         pgCategoriaVentana1.Panel = this.PanelCategoria1;
         pgCategoriaVentana1.SoloLectura = false;
         resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
         pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
         pgCategoriaVentana2.NumPanel = 1;
         pgCategoriaVentana2.Panel = this.PanelCategoria2;
         pgCategoriaVentana2.SoloLectura = false;
         resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
         pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
         pgCategoriaVentana3.NumPanel = 2;
         pgCategoriaVentana3.Panel = this.PanelCategoria3;
         pgCategoriaVentana3.SoloLectura = false;
         resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
         pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
         pgCategoriaVentana4.NumPanel = 3;
         pgCategoriaVentana4.Panel = this.PanelCategoria4;
         pgCategoriaVentana4.SoloLectura = false;
         this.Categorias.Add(pgCategoriaVentana1);
         this.Categorias.Add(pgCategoriaVentana2);
         this.Categorias.Add(pgCategoriaVentana3);
         this.Categorias.Add(pgCategoriaVentana4);
         this.Name = "FConfiguracion";
         this.Load += new System.EventHandler(this.FConfiguracion_Load);
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
         this.PanelCategoria1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
         this.PanelCategoria2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
         this.PanelCategoria3.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
         this.PanelCategoria4.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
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
         ((System.ComponentModel.ISupportInitialize)(this._NavMotivoSituacion)).EndInit();
         this._NavMotivoSituacion.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._HMotivos.Panel)).EndInit();
         this._HMotivos.Panel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._HMotivos)).EndInit();
         this._HMotivos.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._KNPaises)).EndInit();
         this._KNPaises.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
         this._PanelPaises.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

   }
}
