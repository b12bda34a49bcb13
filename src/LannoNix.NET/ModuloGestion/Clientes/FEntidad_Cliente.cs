using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using ComponentFactory.Krypton.Navigator;
using PGNucleo;
using BD;
using PAComun;
using PAComun.Controles;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda;
using PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos;
using Modulo_GestionClientes.Apartado_Clientes;

namespace Modulo_GestionClientes
{
    public partial class FEntidad_Cliente : PGNucleo.PGVentanaEntidad, PGNucleo.PGIFormularioEntidad
    {
		public System.Type ClaseEntidad
		{
			get { return typeof(Entidad_Cliente); }
		}

        // Para indicar si toca o no mandar algún evento cuando se guarda un cliente
        private bool _HayCambioEnInformacionPersonal = false;
        /// <summary>
        /// Null when there is no entity, or when the entity is not an Entidad_Cliente.
        /// </summary>
        private Entidad_Cliente Cliente
        {
            get
            {
                if (this.Entidad != null)
                {
                    return this.Entidad as Entidad_Cliente;
                }
                else
                {
                    return null;
                }
            }
        }
		// Guardamos la instancia de la agenda del cliente, para poder añadir las entradas nuevas
		private PAAgendaCliente _AgendaCliente = new PAAgendaCliente();
        // Llevamos la lista de codigos de prenda para los codigos únicos
        private List<string> _ListaTagsPrendas = new List<string>();
        //Guardamos los ID de los clientes que han sido modificados en la agenda telefónica
        private List<int> _IDClientesAgendaModificada = new List<int>();
        //Combos con las propiedades de las prendas
        private Dictionary<int, List<ParCombo>> _CombosPropiedadesPrenda = new Dictionary<int, List<ParCombo>>();
		internal enum Propiedades_Prenda { Tipo, Color, Talla, Temporada }

        public FEntidad_Cliente()
		{
            // When the flag is off, the designer controls are never created, and every member
            // using them would fail.
            if (PGVentana.InicializarComponentes)
            {
                InitializeComponent();
            }
		}
        #region Eventos
        public void EscribirDatosEnControles()
		{
            // Reset on each load, so flags and IDs from a previous load are not sent again by
            // PostGuardar.
            _HayCambioEnInformacionPersonal = false;
            _IDClientesAgendaModificada = new List<int>();
			// Escribimos los datos personales del cliente
			_DatosPersonales.DC = Cliente.DC;
			_DatosPersonales.OrigenDatos = Cliente.ClienteActual.PAC_Persona;
			_DatosPersonales.EscribirDatosEnControles();
			// Escribimos la información personalizada
			_CIPCliente.OrigenDatos = Cliente.InformacionPersonalizada;
			_CIPCliente.EscribirDatosEnControles();
			// Mostramos la información de la situación actual del cliente
			ActualizarSituacionCliente(Cliente);
            // Cargamos los contactos en el panel
            _DGVContactos.Rows.Clear();
            foreach (CLI_Cliente_Contacto cc in Cliente.ListaContactos)
            {
                // Rows.Add returns the new row's index, which is where the contact gets written.
                InsertarContactoTabla(_DGVContactos.Rows.Add(), cc);
            }
			// Cargamos los teléfonos en el panel
			_AgendaCliente = PAAgendaCliente.DeBD(Cliente.DC, Cliente.ClienteActual);
			_DGVAgenda.Rows.Clear();
			// IDPersona 0 means the client is not in the database yet.
			if (Cliente.ClienteActual.IDPersona == 0)
			{
				// Como no existe el cliente, todavía, cargamos los teléfonos del CENTRO sólo una vez
				PAAgendaCliente.CargarTelefonosCentroEnAgendaCliente(Cliente.DC, Cliente.ClienteActual);
			}
			foreach (PATelefonoAgenda t in _AgendaCliente.ListaTelefonos)
			{
				int i = _DGVAgenda.Rows.Add();
				DataGridViewRow row = _DGVAgenda.Rows[i];
				row.Cells[TELEFONO.Name].Value = t.Telefono;
				row.Cells[NOMBRE.Name].Value = t.Nombre;
				row.Cells[ALIAS.Name].Value = t.Alias ?? "";
				// The two check columns come from the entry's subtype, not from stored flags.
				row.Cells[ESCONTACTO.Name].Value = t is PATelefonoAgendaContacto;
				row.Cells[ESTFNOCENTRO.Name].Value = t is PATelefonoAgendaCentro;
				row.Cells[VISIBLE.Name].Value = t.Visible;
				row.Cells[FAVORITO.Name].Value = t.Favorito;
				// The Tag holds the entry itself; the edit and delete paths read it back from
				// here.
				row.Tag = t;
			}
			// Mostramos la categoria correcta
			if (Cliente.ClienteActual.IDPersona == 0)
			{
				// A new client always opens on the first category.
				this.CategoriaSeleccionada = this.Categorias[0];
			}
			// Snapshot of the prendas, taken before the grid is rebuilt.
			List<LAV_Prenda> listaPrendas = Cliente.ClienteActual.PAC_Persona.LAV_Prendas.ToList<LAV_Prenda>();
			_GridPrendas.Rows.Clear();
			foreach (LAV_Prenda prenda in listaPrendas)
			{
				AgregaFila(prenda);
			}
		}
		public void LeerDatosDeControles()
		{
            _ListaTagsPrendas = new List<string>();
			// The tag list is reset even in read-only mode. Only tags added after the last read
			// are passed to the next prenda dialog.
			if (this.SoloLectura)
                return;
			_DatosPersonales.LeerDatosDeControles();
			// Vemos si ha habido cambio en la información personal del cliente
			_HayCambioEnInformacionPersonal = HayCambioEnInfoPersonal();
			// Leemos la información personalizada
			_CIPCliente.LeerDatosDeControles();
			_AgendaCliente.GuardarEnBD(Cliente.DC);
		}
		public bool ValidarControles()
		{
			return _DatosPersonales.Validar();
		}
		public override void PostGuardar()
		{
            if (_IDClientesAgendaModificada.Count > 0)
            {
                // Al guardar se guarda tanto cuando se crea un nuevo cliente, como cuando
                // se cambian cosas en un cliente que ya existe. Esto es lo que nos interesa
                // para mandar un Evento al Servidor.
                _IDClientesAgendaModificada.RemoveAll(x => x == 0);
                // This runs after the save, so ID has a value by now. It replaces the 0 entries
                // added while the client was new. Distinct collapses repeats, for example [0, 0,
                // 7] with ID 12 becomes [7, 12].
                _IDClientesAgendaModificada.Add(this.Cliente.ID.Value);
                // Guardamos en BD y le decimos que modifique su agenda
                PAEvento_AgendaModificada ev = new PAEvento_AgendaModificada();
                ev.Tipo = PAEvento_AgendaModificada.TipoAgendaModificada.Cliente;
                ev.IDElementosModificados = _IDClientesAgendaModificada.Distinct().ToList();
                this.ContenedorCliente.EnviarEventoAlServidor(ev);
            }
            if (_HayCambioEnInformacionPersonal)
            {
                // Esto ocurre cuando la persona pasada como origen de datos al control 
                // ha sido modificada.
                PAEvento_CambioInformacionCliente ev = new PAEvento_CambioInformacionCliente();
                ev.IDCliente = Cliente.ClienteActual.IDPersona;
                this.ContenedorCliente.EnviarEventoAlServidor(ev);
            }
		}
        #endregion

        #region Comprobaciones de cambios
        // Comprueba si hay algún cambio en la información del cliente
        private bool HayCambioEnInfoPersonal()
        {
            // Any pending insert, update or delete in Cliente._DC counts, not just changes to the
            // person. It has to run before the context is submitted, while the change set still
            // holds the edits.
            return (Cliente._DC.GetChangeSet().Updates.Count() > 0) || (Cliente._DC.GetChangeSet().Inserts.Count() > 0) || (Cliente._DC.GetChangeSet().Deletes.Count() > 0);
        }
        #endregion

        #region Apartado Contactos

        /// <summary>
        /// AgregaFila reads these lists, so they must be filled before any prenda row is added.
        /// Dictionary.Add throws if Load runs twice on the same form.
        /// </summary>
        private void FEntidad_Cliente_Load(object sender, EventArgs e)
        {
            _PanelContactos.BotonExtra1Imagen = PGNucleo.Properties.Resources.Abrir;
			_CIPCliente.TextoCabecera = Properties.Resources.ModuloCliente_InfoPersonalizadaCliente;
			// Combos de las prendas
			_CombosPropiedadesPrenda.Add((int)Propiedades_Prenda.Tipo, Cliente.DC.LAV_TipoPrendas.Select(s => new ParCombo(s.Nombre, s.ID)).ToList());
			_CombosPropiedadesPrenda.Add((int)Propiedades_Prenda.Color, Cliente.DC.LAV_Colors.Select(s => new ParCombo(s.Nombre, s.ID)).ToList());
			_CombosPropiedadesPrenda.Add((int)Propiedades_Prenda.Talla, Cliente.DC.LAV_Tallas.Select(s => new ParCombo(s.Nombre, s.ID)).ToList());
			_CombosPropiedadesPrenda.Add((int)Propiedades_Prenda.Temporada, Cliente.DC.LAV_Temporadas.Select(s => new ParCombo(s.Nombre, s.ID)).ToList());
        }

        // Insertar una entrada en la tabla
        private void InsertarContactoTabla(int fila, CLI_Cliente_Contacto contacto)
        {
            PAC_Persona p = contacto.PAC_Persona;

            PGTextoCompuesto textoCompuesto = new PGTextoCompuesto();
            Image imgPersona;
            Size size;
            // A person without an image gets a placeholder resource scaled to 1x1. A stored image
            // is shown at 80x80.
            if (p.PAC_Imagen == null)
            {
                imgPersona = PAComun.Properties.Resources.Alarma;
                size = new Size(1, 1);
            }
            else
            {
				imgPersona = p.PAC_Imagen.LeerImagen();
                size = new Size(80, 80);
            }
            _DGVContactos.Rows[fila].Cells[this.Col_Imagen.Name].Value = PGUtilidades.GenerarBitmapDeImagen(imgPersona, size);
            _DGVContactos.Rows[fila].Cells[this.Info.Name].Value = p.CrearTextoCompuestoContacto(contacto);
			_DGVContactos.Rows[fila].Tag = contacto;

        }

        // Eliminar un contacto de la lista
        private void _PanelContactos_BotonEliminarPulsado(object sender)
        {
            if (_DGVContactos.CurrentRow == null)
                return;
			bool preguntarIndividualmente = false;
			PAC_Persona contactoAEliminarPersona = null;
			CLI_Cliente_Contacto ccAEliminar = _DGVContactos.CurrentRow.Tag as CLI_Cliente_Contacto;
			// Count == 1 means this client is the person's only relation, and the person is
			// neither a client nor a worker. In that case the person itself is deleted too, after
			// a second confirmation.
			if (ccAEliminar.PAC_Persona.CLI_Cliente == null && ccAEliminar.PAC_Persona.TRA_Trabajador == null && ccAEliminar.PAC_Persona.CLI_Cliente_Contactos.Count == 1)
			{
				// En el caso de que el contacto sea de la clínica (no es un cliente y no es empleado de la clínica ),
				// y esta asociado a un solo cliente, nos requieren 2 confirmaciones de borrado
				if (!PGMessageBox.Preguntar(Properties.Resources.FEntidad_Cliente_PreguntarEliminarContactoNoAsociado, Properties.Resources.ApartadoCliente_TituloGestionClientes))
					return;
				preguntarIndividualmente = true;
			}
			else
			{
				if (!PGMessageBox.Preguntar(Properties.Resources.FEntidad_Cliente_PreguntarEliminarContacto, Properties.Resources.ApartadoCliente_TituloGestionClientes))
					return;
			}
			// Si aceptó, hay que borrar sus teléfonos de la agenda
			EliminarTelefonosDeContacto(Cliente.DC, _DGVContactos.CurrentRow.Tag as CLI_Cliente_Contacto);
			// Borramos el contacto
            if (preguntarIndividualmente)
            {
                // The person is taken before the relation is removed, so it can still be reached
                // for deletion below.
                contactoAEliminarPersona = (_DGVContactos.CurrentRow.Tag as CLI_Cliente_Contacto).PAC_Persona;
            }
            Cliente.ClienteActual.EliminarContacto(_DGVContactos.CurrentRow.Tag as CLI_Cliente_Contacto, Cliente.DC);
			if (contactoAEliminarPersona != null)
			{
				contactoAEliminarPersona.EliminarDeBD(Cliente.DC);
			}
            // The grid row is removed last, because the lines above read CurrentRow.Tag.
            _DGVContactos.Rows.RemoveAt(_DGVContactos.CurrentRow.Index);
        }
        
        // Nuevo contacto: podemos crearlo o utilizar los que ya están en la BD
        private void _PanelContactos_BotonNuevoPulsado(object sender)
        {
            GestorClase g = new GestorClase();
            g.MostrarCabecera = false;
            GestorClase.CampoRadioButtons radioButtons = new GestorClase.CampoRadioButtons();
            g.Configuracion.Add(radioButtons);
            radioButtons.Nombre = "Elegir";
            radioButtons.Etiqueta = "";
		
            List<ParCombo> combo = new List<ParCombo>() 
            {
                new ParCombo(Properties.Resources.ApartadoCliente_CrearContacto, 1), 
                new ParCombo(Properties.Resources.ApartadoCliente_AñadirContacto, 2) 
            };
            radioButtons.SetDataSource(combo, "Texto", "Valor");
            // The dialog starts with option 2, searching for an existing person; option 1 creates
            // a new one.
            g["Elegir"].Valor = 2;
            PGDialogoModal dialog = new PGDialogoModal();
            if (dialog.Mostrar(Properties.Resources.ApartadoCliente_NuevoContacto, Properties.Resources.FEntidad_Cliente_SeleccioneSiDeseaCrearElContactoOBuscarloEnLaBaseDeDatos, g))
            {
                if ((int)g["Elegir"].Valor == 1)
                {
                    CrearRelacionContacto(true);
                }
                else
                {
                    CrearRelacionContacto(false);
                }
            }
            dialog.Dispose();
        }

		// Editar un contacto de la lista
        private void _PanelContactos_BotonEditarPulsado(object sender)
        {
            if (_DGVContactos.CurrentRow == null)
                return;
            EditarContacto();
        }

        // Abre, si existe, la ventana del contacto seleccionado
        private void _PanelContactos_BotonExtra1Pulsado(object sender)
        {
            if (_DGVContactos.CurrentRow == null)
                return;
            PAC_Persona p = (_DGVContactos.CurrentRow.Tag as CLI_Cliente_Contacto).PAC_Persona;
            // ID 0 means the person has not been saved, so there is no window to open.
            if (p.ID == 0)
            {
                PGMessageBox.Avisar(Properties.Resources.FEntidad_Cliente_SoloSePuedeAbrirLaFichaDeLosContactosGuardados);
                return;
            }
            // Checked in this order: client, then worker, otherwise plain contact. A person who is
            // both client and worker opens as a client.
            if (p.CLI_Cliente != null)
            {
                this.ContenedorCliente.AbrirVentanaEntidad(this.ContenedorCliente.ClaseDeEntidad("Entidad_Cliente"), p.ID);
                return;
            }
            if (p.TRA_Trabajador != null)
            {
                this.ContenedorCliente.AbrirVentanaEntidad(this.ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"), p.ID);
                return;
            }
            this.ContenedorCliente.AbrirVentanaEntidad(this.ContenedorCliente.ClaseDeEntidad("Entidad_Contacto"), p.ID);
        }

        private void _DGVContactos_CurrentCellChanged(object sender, EventArgs e)
        {
            // The open button is only enabled while a row is selected.
            _PanelContactos.BotonExtra1Enabled = (_DGVContactos.CurrentRow != null);
        }

        // Dialogo para rellenar la información del contacto
        private bool VentanaNuevoContacto(CLI_Cliente_Contacto cc, string titulo, BDDataContext dc)
        {
            FContacto ventanaEdicion = new FContacto();
            ventanaEdicion.OrigenDatos = cc;
            ventanaEdicion.DC = dc;
            PGDialogoModal p = new PGDialogoModal();
            p.OnAceptar += new PGDialogoModal.Delegate_General(Ventana_OnAceptar);
            bool guardar = p.Mostrar(titulo, "", ventanaEdicion);
            p.Dispose();
            return guardar;
        }
        /// <summary>
        /// The controls are read back into the relation before validating, so an invalid entry
        /// keeps the dialog open.
        /// </summary>
        private bool Ventana_OnAceptar(object sender) 
        {
            ((sender as PGDialogoModal).Control as FContacto).LeerDatosDeControles();
            if (((sender as PGDialogoModal).Control as FContacto).Validar())
            {
                return true;
            }
            return false;
        }
		
		// Crear y añadir la nueva relacion con el cliente actual
		// Nuevocontacto determina si se crea un nuevo contacto o se utiliza uno ya existente
		private void CrearRelacionContacto(bool nuevoContacto)
		{
			int IDTipoRelacion;
			CLI_Cliente_Contacto cc = new CLI_Cliente_Contacto();
			// Por defecto creamos la relación "Amigo personal"
			cc.IDTipoRelacionContacto = 1;
				
			// With a new person, the dialog works on a separate data context. The person is
			// inserted and submitted there, and then reloaded by ID into Cliente.DC. Persons
			// already added in the panel live in Cliente.DC, and this keeps them out of that
			// submit.
			if (nuevoContacto)
			{
				// En el caso de crear un nuevo contacto, abrimos la ventana de edición
				using (BD.BDDataContext dc = new BDDataContext())
				{
					cc.PAC_Persona = new BD.PAC_Persona();
					// Si cancelamos la creación, eliminamos la nueva relación
					// UTILIZAMOS EL "DC" NUEVO PARA QUE NO BORRE LA PERSONITA QUE TENIAMOS AÑADIDO EN EL PANEL
					if (!VentanaNuevoContacto(cc, Properties.Resources.ApartadoCliente_NuevoContacto, dc))
					{
						// On cancel the relation is removed from the temporary context and nothing
						// is added.
						cc.EliminarDeBD(dc);
						return;
					}
					// The relation type is kept before cc is replaced, because the new instance
					// starts without the type chosen in the dialog.
					IDTipoRelacion = cc.IDTipoRelacionContacto;
					// Submit de la Nueva Persona
					dc.PAC_Personas.InsertOnSubmit(cc.PAC_Persona);
					PAC_Persona p = cc.PAC_Persona;
					// The relation is removed from the temporary context before SubmitChanges, so
					// only the person gets written here. The relation itself is added later
					// through Cliente.DC.
					cc.EliminarDeBD(dc);
					dc.SubmitChanges();
					// The ID is only filled in after SubmitChanges. Reading it earlier would give
					// 0 and the lookup below would find nothing.
					int idPersona = p.ID;
					// Nueva instancia, porque no tiene los mismos datos que la anterior
					// Restauramos el tipo de relacion que habiamos puesto, ya que ha "limpiado" 
					// todos los datos de la antigua instancia
					cc = new CLI_Cliente_Contacto();
					cc.IDTipoRelacionContacto = IDTipoRelacion;
					// Creamos la instancia del contacto utilizando el Id y el nuevo DC
					cc.PAC_Persona = this.Cliente.DC.PAC_Personas.FirstOrDefault(x => x.ID == idPersona);
				}
			}
			else
			{
				// Abrimos el buscador modal
				int? id = this.ContenedorCliente.BuscarElementoModal(PAComun.Buscadores.DeContactos);
				// Si no se ha seleccionado nada, abortamos
				if (id == null)
					return;
				// Con el id seleccionado obtenemos la persona completa, y la guardamos como contacto del cliente actual
				BD.PAC_Persona p = this.Cliente.DC.PAC_Personas.FirstOrDefault(x => x.ID == (int)id);
				// The chosen ID may no longer exist in Cliente.DC.
				if (p == null)
				{
					PGMessageBox.Avisar(Properties.Resources.FEntidad_Cliente_ErrorCargandoInformacionContacto, Properties.Resources.ApartadoCliente_NuevoContacto);
					return;
				}
				// Comprobamos que el nuevo contacto no es el propio cliente, en cuyo caso estariamos hablando de una "relación" con uno mismos
				if (p == this.Cliente.ClienteActual.PAC_Persona)
				{
					PGMessageBox.Avisar(Properties.Resources.FEntidad_Cliente_ElClienteYElContactoSonLaMismaPersona, Properties.Resources.ApartadoCliente_NuevoContacto);
					return;
				}
				// Comprobamos que no existe ya el contacto
				if (this.Cliente.ClienteActual.CLI_Cliente_Contactos.Any(x => x.CLI_Cliente == this.Cliente.ClienteActual && x.PAC_Persona == p))
				{
					PGMessageBox.Avisar(Properties.Resources.FEntidad_Cliente_LaPersonaSeleccionadaYaEsUnContactoDeEsteCliente, Properties.Resources.ApartadoCliente_NuevoContacto);
					return;
				}
				cc.PAC_Persona = p;
				if (!VentanaEditarRelacion(cc, String.Format(Properties.Resources.ApartadoCliente_EditarRelacionEntre, Cliente.ClienteActual.PAC_Persona.NombreCompleto, p.NombreCompleto)))
				{
					// A cancelled relation dialog discards the relation before it is attached to
					// the client.
					cc.EliminarDeBD(Cliente.DC);
					return;
				}
				// Comprobamos si la persona seleccionada es ya un cliente
				if (p.CLI_Cliente != null)
				{
					// Comprobamos si ya existe la relacion en la base de datos
					if (!this.Cliente.DC.CLI_Cliente_Contactos.Any(x => x.IDCliente == p.ID && x.IDPersona == this.Cliente.ID) && PGMessageBox.Preguntar(Properties.Resources.FEntidad_Cliente_PreguntarCrearRelacionInversaClienteContacto, Properties.Resources.ApartadoCliente_NuevoContacto))
					{
						// Crear la relacion inversa, según se desée
						CLI_Cliente_Contacto cc2 = new CLI_Cliente_Contacto();
						cc2.IDTipoRelacionContacto = 1;
						if (VentanaEditarRelacion(cc2, String.Format(Properties.Resources.ApartadoCliente_EditarRelacionEntre, p.CLI_Cliente.PAC_Persona.NombreCompleto, Cliente.ClienteActual.PAC_Persona.NombreCompleto)))
						{
							cc2.PAC_Persona = Cliente.ClienteActual.PAC_Persona;
							// De esta forma el cliente padre checkea la entrada en la BD, y la carga mediante SubmitChanges
							p.CLI_Cliente.NuevoContacto(cc2, Cliente.DC);
							// Añadimos los télefonos del nuevo contacto a la agenda
							PAAgendaCliente.ActualizarTelefonosContactoEnAgenda(Cliente.DC, cc2);
							// Si el cliente era conocido, tenemos que enviarle a su ventana el aviso de Agenda modificada. Lo añadimos
							// a la lista de personas a las que notificar
							this._IDClientesAgendaModificada.Add(cc2.IDCliente);
						}
					}
				}
			}
			// Añadimos el contacto a la BD
			Cliente.ClienteActual.NuevoContacto(cc, Cliente.DC);
			// Añadimos el contacto a la tabla
			InsertarContactoTabla(_DGVContactos.Rows.Add(), cc);
			// Añadimos los télefonos del nuevo contacto a la agenda
			InsertarTelefonosNuevoContacto(Cliente.DC, cc);
			// Si la modificación del cliente ha sido algo distindo a la creación de una relación de contacto,
			// como la edición de un contacto existente, da igual, porque ya lo haría la propia ventana de contacto
			// o en su caso la ventana de "Persona" que es a la que podemos optar de la tabla, pasa que hace falta 
			// que se actualice el cliente que ha sido modificado, por ello ponemos esto aquí.
			this._IDClientesAgendaModificada.Add(Cliente.ClienteActual.IDPersona);
		}
		
		// Editar la relación con el contacto seleccionado
		private void EditarContacto()
		{
			// The callers ensure there is a current row.
			CLI_Cliente_Contacto cc = _DGVContactos.CurrentRow.Tag as CLI_Cliente_Contacto;
			// Si cancelamos la creación, eliminamos la nueva relación
			if (VentanaEditarRelacion(cc, String.Format(Properties.Resources.ApartadoCliente_EditarRelacionEntre, cc.CLI_Cliente.PAC_Persona.NombreCompleto, cc.PAC_Persona.NombreCompleto)))
				InsertarContactoTabla(_DGVContactos.CurrentRow.Index, cc);
		}

		// Dialogo para editar la relación
		private bool VentanaEditarRelacion(CLI_Cliente_Contacto cc, string descripcion)
		{
			GestorClase gc = new GestorClase();
			gc.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(CLI_Cliente_Contacto), cc);
			GestorClase.CampoCombo campoCombo = new GestorClase.CampoCombo(
					Properties.Resources.ApartadoCliente_Relacion, "IDTipoRelacionContacto", Properties.Resources.ApartadoCliente_Relacion_Desc,
					Cliente.DC.CLI_TipoRelacionContactos, "Nombre", "ID", false);
			campoCombo.Obligatorio = true;
			GestorClase.CampoTexto campoObservaciones = new GestorClase.CampoTexto(
					Properties.Resources.ApartadoCliente_Observaciones, "Observaciones", Properties.Resources.ApartadoCliente_ObservacionesRelacion_Desc, true);
			campoObservaciones.MultiLinea = true;
			campoObservaciones.Altura = 80;
			gc.Configuracion.Add(campoCombo);
			gc.Configuracion.Add(campoObservaciones);
			gc.EscribirDatosEnControles();
			// Set after EscribirDatosEnControles, so the combo shows the relation's current type
			// and that step does not overwrite it.
			gc["IDTipoRelacionContacto"].Valor = cc.IDTipoRelacionContacto;
			PGDialogoModal p = new PGDialogoModal();
			p.OnAceptar += new PGDialogoModal.Delegate_General(Dialogo_OnAceptar);
			if (p.Mostrar(Properties.Resources.FEntidad_Cliente_EditandoRelacion, descripcion, gc))
			{
				gc.LeerDatosDeControles();
				// Volvemos a coger la relación con el nuevo ID
				cc.CLI_TipoRelacionContacto = null;
				cc.CLI_TipoRelacionContacto = Cliente.DC.CLI_TipoRelacionContactos.FirstOrDefault(x => x.ID == (int)gc["IDTipoRelacionContacto"].Valor);
				p.Dispose();
				return true;
			}
			else
			{
				p.Dispose();
				return false;
			}
		}
		private bool Dialogo_OnAceptar(object sender)
		{
			return ((sender as PGDialogoModal).Control as GestorClase).ValidarCampos();
		}
		#endregion
		#region Apartado Agenda
		
		// Editar un teléfono de la agenda
		private void _PanelAgenda_BotonEditarPulsado(object sender)
		{
			if (_DGVAgenda.CurrentRow == null)
			    return;
			// ID 0 means the entry has not been saved yet, so editing is refused until the client
			// is saved.
			if ((_DGVAgenda.CurrentRow.Tag as PATelefonoAgenda).ID == 0)
			{
				PGMessageBox.Avisar("Antes de editar este teléfono de la agenda, debe Guardar los cambios");
				return;
			}
			EditarEntradaAgenda(_DGVAgenda.CurrentRow.Index, _DGVAgenda.CurrentRow.Tag as PATelefonoAgenda);
		}
		
		private void EditarEntradaAgenda(int idRow, PATelefonoAgenda entradaAgenda)
		{
			// The dialog edits a copy, so cancelling leaves the original entry untouched. On
			// accept the copy replaces it as the row Tag.
			PATelefonoAgenda entradaAgendaCopia = entradaAgenda.Copiar();
			bool esDelCentro = false;
			PGDialogoModal dialogoModal = new PGDialogoModal();
			GestorClase gc = new GestorClase();
			gc.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PATelefonoAgenda), entradaAgendaCopia);
			gc.RegenerarConfiguracionDefecto();
			// Only the flags, and the alias for non-centre entries, can be changed. Telefono and
			// Nombre stay fixed.
			gc["Telefono"].SoloLectura = true;
			gc["Nombre"].SoloLectura = true;
			if (entradaAgendaCopia is PATelefonoAgendaCentro)
			{
				gc["Alias"].Visible = false;
				esDelCentro = true;
			}
			gc["ID"].Visible = false;
			if (!dialogoModal.Mostrar("Editar contacto", "Marcar, o no, este teléfono como visible y/o favorito", gc))
			{
				dialogoModal.Dispose();
				return;
			}
			gc.LeerDatosDeControles();
			dialogoModal.Dispose();
			CargarEntradaAgendaEnDGV(idRow, entradaAgendaCopia);
			_AgendaCliente.ActualizarTelefonoEnAgenda(esDelCentro, entradaAgendaCopia.ID, entradaAgendaCopia.Telefono, entradaAgendaCopia.Nombre, entradaAgendaCopia.Visible, entradaAgendaCopia.Favorito, entradaAgendaCopia.Alias);
			// Siempre se edita la agenda de un cliente, puesto que no se pueden editar los teléfonos del Centro
			this._IDClientesAgendaModificada.Add(Cliente.ClienteActual.IDPersona);
		}

		// Poner los cambios que se han realizado en la entrada de la agenda en la tabla
		private void CargarEntradaAgendaEnDGV(int idRow, PATelefonoAgenda entradaAgenda)
		{
			DataGridViewRow row = _DGVAgenda.Rows[idRow];
			row.Cells[TELEFONO.Name].Value = entradaAgenda.Telefono;
			row.Cells[NOMBRE.Name].Value = entradaAgenda.Nombre;
			row.Cells[ALIAS.Name].Value = entradaAgenda.Alias ?? "";
			row.Cells[ESCONTACTO.Name].Value = entradaAgenda is PATelefonoAgendaContacto;
			row.Cells[ESTFNOCENTRO.Name].Value = entradaAgenda is PATelefonoAgendaCentro;
			row.Cells[VISIBLE.Name].Value = entradaAgenda.Visible;
			row.Cells[FAVORITO.Name].Value = entradaAgenda.Favorito;
			row.Tag = entradaAgenda;
		}

		// En Agenda: Insertar nuevos teléfonos al contacto nuevo
		private void InsertarTelefonosNuevoContacto(BDDataContext dc, CLI_Cliente_Contacto cc)
		{
			// De la agenda interna y la instancia de la clase
			PATelefonoAgendaContacto a = null;
			// Telefono Fijo
			if (!String.IsNullOrEmpty(cc.PAC_Persona.TelefonoFijo))
			{
				// Each non-empty number gives one entry, up to four, each visible and not a
				// favourite. Null or empty numbers are skipped.
				a = new PATelefonoAgendaContacto(cc.PAC_Persona.TelefonoFijo, PATelefonoAgendaContacto.GetNombreCompuesto(cc.PAC_Persona.DarNombreCompleto(), PATelefonoAgendaContacto.TipoTelefono.Fijo), cc.PAC_Persona.ID, PATelefonoAgendaContacto.TipoTelefono.Fijo);
				a.Favorito = false;
				a.Visible = true;
				_AgendaCliente.NuevoTelefonoEnAgenda(a);
				CargarEntradaAgendaEnDGV(_DGVAgenda.Rows.Add(), a);
			}
			// Telefono Movil
			if (!String.IsNullOrEmpty(cc.PAC_Persona.TelefonoMovil))
			{
				a = new PATelefonoAgendaContacto(cc.PAC_Persona.TelefonoMovil, PATelefonoAgendaContacto.GetNombreCompuesto(cc.PAC_Persona.DarNombreCompleto(), PATelefonoAgendaContacto.TipoTelefono.Movil), cc.PAC_Persona.ID, PATelefonoAgendaContacto.TipoTelefono.Movil);
				a.Favorito = false;
				a.Visible = true;
				_AgendaCliente.NuevoTelefonoEnAgenda(a);
				CargarEntradaAgendaEnDGV(_DGVAgenda.Rows.Add(), a);
			}
			// Teléfono Trabajo
			if (!String.IsNullOrEmpty(cc.PAC_Persona.TelefonoTrabajo))
			{
				a = new PATelefonoAgendaContacto(cc.PAC_Persona.TelefonoTrabajo, PATelefonoAgendaContacto.GetNombreCompuesto(cc.PAC_Persona.DarNombreCompleto(), PATelefonoAgendaContacto.TipoTelefono.Trabajo), cc.PAC_Persona.ID, PATelefonoAgendaContacto.TipoTelefono.Trabajo);
				a.Favorito = false;
				a.Visible = true;
				_AgendaCliente.NuevoTelefonoEnAgenda(a);
				CargarEntradaAgendaEnDGV(_DGVAgenda.Rows.Add(), a);
			}
			// Teléfono Adicional
			if (!String.IsNullOrEmpty(cc.PAC_Persona.TelefonoAdicional))
			{
				a = new PATelefonoAgendaContacto(cc.PAC_Persona.TelefonoAdicional, PATelefonoAgendaContacto.GetNombreCompuesto(cc.PAC_Persona.DarNombreCompleto(), PATelefonoAgendaContacto.TipoTelefono.Adicional), cc.PAC_Persona.ID, PATelefonoAgendaContacto.TipoTelefono.Adicional);
				a.Favorito = false;
				a.Visible = true;
				_AgendaCliente.NuevoTelefonoEnAgenda(a);
				CargarEntradaAgendaEnDGV(_DGVAgenda.Rows.Add(), a);
			}
		}
		// Cuando se elimina un contacto
		private void EliminarTelefonosDeContacto(BDDataContext dc, CLI_Cliente_Contacto cc)
		{
			// Requires cc.PAC_Persona, so this must run before the relation is removed.
			foreach (PATelefonoAgendaContacto item in _AgendaCliente.GetListaTelefonosContacto(cc.PAC_Persona))
			{
				_AgendaCliente.EliminarTelefonoDeAgenda(item);
				// The rows are copied to a list first, because removing rows while enumerating
				// Rows itself would fail. Matching is by reference to the agenda entry.
				foreach (DataGridViewRow row in _DGVAgenda.Rows.Cast<DataGridViewRow>().ToList())
				{
					if ((row.Tag as PATelefonoAgenda) == item)
					{
						_DGVAgenda.Rows.Remove(row);
					}
				}
			}
			// The whole phone list is checked for a match on each removed entry, once per entry.
			this._IDClientesAgendaModificada.Add(Cliente.ClienteActual.IDPersona);
		} 
		#endregion
		#region Apartado de Situacion y Histórico de Situaciones
		private PGTextoCompuesto CrearEntradaSituacion(CLI_SituacionCliente situacion, bool esSituacionActual)
		{
			PGTextoCompuesto pgtc = new PGTextoCompuesto();
            pgtc.Titulo = situacion.CLI_TipoSituacionCliente.Nombre;
            pgtc.Descripcion = "";
			if (esSituacionActual)
			{
				// The start date appears only for the current situation, not in the history rows.
				pgtc.AñadirApartado("", Properties.Resources.ApartadoCliente_FechaInicio, situacion.Fecha.ToString());
			}
			// A situation without a motive shows an empty motive.
			pgtc.AñadirApartado("", Properties.Resources.ApartadoCliente_Motivo, situacion.CLI_TipoMotivoSituacionCliente == null ? "" : situacion.CLI_TipoMotivoSituacionCliente.Nombre);
			pgtc.AñadirApartado("", Properties.Resources.ApartadoCliente_Observaciones, situacion.Observaciones ?? "");
			return pgtc;
		}
		
		private void MostrarHistoricoSituacionesCliente(Entidad_Cliente ec)
		{
            _DGVHistorico.Rows.Clear();
			
			foreach (CLI_SituacionCliente si in ec.ClienteActual.ListaHistoricoSituaciones)
			{
				int row = _DGVHistorico.Rows.Add();
				_DGVHistorico.Rows[row].Tag = si;
				_DGVHistorico.Rows[row].Cells[Fecha.Name].Value = si.Fecha;
				_DGVHistorico.Rows[row].Cells[this.Informacion.Name].Value = CrearEntradaSituacion(si, false);
            }
		}
		public void ActualizarSituacionCliente(Entidad_Cliente ec)
		{
			// Mostramos la situación actual del cliente
			if (ec.ClienteActual.SituacionActualCliente != null)
			{
				// With no current situation the label is left as it was.
				_LabelSituacion.TextoCompuesto = CrearEntradaSituacion(ec.ClienteActual.SituacionActualCliente, true);
				_LabelSituacion.Refresh();
			}
			// Mostramos todo el histórico de situaciones del cliente
			MostrarHistoricoSituacionesCliente(ec);
		}
		#endregion

        public override void OnBotonGuardar()
        {
            // The client limit only applies in development mode, and only to clients not yet
            // saved.
            if (this.ContenedorCliente.Licencia.ModoDesarrollo)
            {
                // Si estamos en modo desarrollo el máximo es 10. Hay que comprobar que el número de clientes
                // que ya existen en la aplicación no superen los 10 máximo
                if (Cliente.ID == 0)
                {
                    // Verificamos que sea un cliente nuevo. Si no lo es, no comprobamos nada
                    if (Cliente.DC.CLI_Clientes.Count() > 9) 
                    {
                        PGMessageBox.Avisar(Properties.Resources.FEntidad_Cliente_ErrorMaximoNumeroClientesSuperado, Properties.Resources.FEntidad_Cliente_ErrorGuardandoUnCliente);
                    }
                    else
                    {
                        base.OnBotonGuardar();
                    }
                }
                else
                {
                    base.OnBotonGuardar();
                }
            }
            else
            {
                base.OnBotonGuardar();
            }
			// Siempre guardamos los cambios que ha habido en la agenda
			_AgendaCliente.GuardarEnBD(Cliente.DC);
        }

        #region Prendas
        //Añadir una prenda
        private void _PanelPrendas_BotonNuevoPulsado(object sender)
        {
            // The combos go to the dialog, so it shows the same lists used to fill the grid.
            global::Modulo_GestionClientes.Apartado_Clientes.FPrenda control = new global::Modulo_GestionClientes.Apartado_Clientes.FPrenda(this.Cliente.DC, _CombosPropiedadesPrenda, true);
            // Comprobamos que los tags que ya tengamos no sean inválidos
            control.ListaCodigos = _ListaTagsPrendas.ToList();
            PGDialogoModal dialogoModal = new PGDialogoModal();
            dialogoModal.OnAceptar += new PGDialogoModal.Delegate_General(DialogoPrenda_OnAceptar);
            // This changes only the accept button's caption.
            dialogoModal.TextoBotonAceptar = "Finalizar";
            if (!dialogoModal.Mostrar("Nueva prenda", "Inserte los datos de la nueva prenda", control))
            {
                // Hacemos dispose que no ponen ni nosotros solo por modal empotrada
                control.DetenerLectura();
                control.Dispose(); dialogoModal.Dispose();
                return;
            }
            // Reading is stopped before the prendas are processed. The cancel path above does the
            // same before disposing.
            control.DetenerLectura();
            foreach (PrendaModel prenda in (dialogoModal.Control as FPrenda).Prendas)
            {
                try
                {
                    LAV_Prenda prendaBD;
                    // En este caso sólo le debemos aplicar los cambios a ésta prenda, ya que la única acción
                    // que le podemos aplicar al guardar es añadir la prenda nueva
                    if (prenda.Accion == PrendaModel.Acciones.Nuevo)
                    {
                        // Hacemos ToPrenda directamente que es lo mismo
                        prendaBD = prenda.ToPrenda();
                    }
                    else
                    {
                        // En el caso de editar, hay que ver si no existe, para hacer ToPrenda o si existe, para los cambios
                        // Buscamos si ya existe una prenda con este tag
                        prendaBD = this.Cliente.DC.LAV_Prendas.FirstOrDefault(x => x.IDTag == prenda.Tag);
                        if (prendaBD == null) // Una nueva, por tanto creamos la instancia nueva de cero
                        {
                            prendaBD = prenda.ToPrenda();
                        }
                        else // Si existía, modificamos las cosas que nos marca la edición
                        {
                            prendaBD.IDColor = prenda.IDColor;
                            prendaBD.IDTalla = prenda.IDTalla;
                            prendaBD.IDTemporada = prenda.IDTemporada;
                            // IDTipo is cast directly, so an edited prenda needs a type.
                            prendaBD.IDTipoPrenda = (int)prenda.IDTipo;
                        }

                    }

                    this.Cliente.ClienteActual.PAC_Persona.LAV_Prendas.Add(prendaBD);
                    AgregaFila(prendaBD);
                    // The tag is recorded so the next prenda dialog gets it in ListaCodigos.
                    _ListaTagsPrendas.Add(prendaBD.IDTag);
                }
                catch (Exception)
                {
                }
            }
            control.Dispose(); dialogoModal.Dispose();
        }

        DataGridViewRow PrendaSeleccionada;

        // Eliminar una prenda
        private void _PanelPrendas_BotonEliminarPulsado(object sender)
        {
            // The current row is kept in the field before asking, and a missing selection ends
            // here.
            if ((PrendaSeleccionada = _GridPrendas.CurrentRow) == null)
                return;
            if (!PGMessageBox.Preguntar("¿Desea borrar esta prenda?"))
                return;
            this.Cliente.ClienteActual.PAC_Persona.LAV_Prendas.Remove((LAV_Prenda)PrendaSeleccionada.Tag);
            _GridPrendas.Rows.Remove(PrendaSeleccionada);
            // Tag is read from the row after it leaves the grid; the row object still holds it.
            _ListaTagsPrendas.Remove((PrendaSeleccionada.Tag as LAV_Prenda).IDTag);
        }

        //Aceptar la ventana de creación de una nueva prenda
        private bool DialogoPrenda_OnAceptar(object sender)
        {
            return true;
        }
        /// <summary>
        /// Añade una nueva fila a la tabla de prendas a partir de un LAV_Prenda
        /// </summary>
        /// <param name="prenda">El objeto de la prenda de BD LAV_Prenda</param>
        /// <param name="filaSeleccionada">Cuando no se especifica (lo normal) añade una fila, en otro caso la actualiza</param>
        private void AgregaFila(LAV_Prenda prenda, int? filaSeleccionada = null)
        {
            // Utilizamos este código, en lugar de filas auxiliares para no perder los iconos que ya existían
            DataGridViewRow fila = new DataGridViewRow();
            DataGridViewTextBoxCell tag = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell color = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell talla = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell temporada = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell tipo = new DataGridViewTextBoxCell();
            tag.Value = prenda.IDTag;
            // An ID with no match shows as an empty cell. Tipo is compared as int, and the other
            // three as int? because those keys may be null.
            tipo.Value = _CombosPropiedadesPrenda[(int)Propiedades_Prenda.Tipo].FirstOrDefault(f => (int)f.Valor == prenda.IDTipoPrenda)?.Texto ?? "";
            color.Value = _CombosPropiedadesPrenda[(int)Propiedades_Prenda.Color].FirstOrDefault(f => (int?)f.Valor == prenda.IDColor)?.Texto ?? "";
            talla.Value = _CombosPropiedadesPrenda[(int)Propiedades_Prenda.Talla].FirstOrDefault(f => (int?)f.Valor == prenda.IDTalla)?.Texto ?? "";
            temporada.Value = _CombosPropiedadesPrenda[(int)Propiedades_Prenda.Temporada].FirstOrDefault(f => (int?)f.Valor == prenda.IDTemporada)?.Texto ?? "";
            // Cell order must match the column order of _GridPrendas: tag, tipo, color, talla,
            // temporada.
            fila.Cells.AddRange(tag, tipo, color, talla, temporada);
            fila.Tag = prenda;
            if (filaSeleccionada == null)
            {
                _GridPrendas.Rows.Add(fila);
                return;
            }
            // The update path writes into the existing row by column name and keeps that row
            // object.
            _GridPrendas[_TAG_PRENDA.Name, filaSeleccionada.Value].Value = tag.Value;
            _GridPrendas[_TIPO_PRENDA.Name, filaSeleccionada.Value].Value = tipo.Value;
            _GridPrendas[_COLOR_PRENDA.Name, filaSeleccionada.Value].Value = color.Value;
            _GridPrendas[_TALLA_PRENDA.Name, filaSeleccionada.Value].Value = talla.Value;
            _GridPrendas[_TEMPORADA_PRENDA.Name, filaSeleccionada.Value].Value = temporada.Value;
            _GridPrendas.Rows[filaSeleccionada.Value].Tag = prenda;
        }
        #endregion

    }
}
