/*
 * Holds one client being created or edited, together with the situation types, situation reasons
 * and custom-field data that go with it. NuevoBD or CargarBD must run first: both call
 * InicializarBD to set eager loading and fill the two lists, then set ClienteActual and _DIP,
 * which the other members use directly. Validar checks that name, document and PIN are not
 * repeated. GuardarBD submits DC, saves the custom data, updates the phone agenda and may notify
 * the server. Eliminar detaches resources and agenda phones before deleting, and
 * GestionarSituacion opens a modal form to choose a situation.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.BD;
using dc = BD.BDDataContext;
using PAComun;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda;
using PAComun.Clases.Recursos;


namespace Modulo_GestionClientes
{
    public class Entidad_Cliente : PGEntidadBD
    {
        #region ATRIBUTOS
        CLI_Cliente _ClienteActual;
        /// <summary>
        /// Filled by InicializarBD. NuevoBD takes the starting situation type from it and
        /// GestionarSituacion builds its choice list from it.
        /// </summary>
        List<CLI_TipoSituacionCliente> _ListaTipoSituaciones;
        List<CLI_TipoMotivoSituacionCliente> _ListaMotivos;
        /// <summary>
        /// Custom-field data for table CLI_Cliente, rebuilt by each NuevoBD and CargarBD.
        /// HayDatosModificadosBD looks only at this.
        /// </summary>
        DatosInfoPersonalizada _DIP;
        #endregion

        #region PROPIEDADES
        public CLI_Cliente ClienteActual
        {
            get { return _ClienteActual; }
            set { _ClienteActual = value; }
        }
        public DatosInfoPersonalizada InformacionPersonalizada
        {
            get { return _DIP; }
            set { _DIP = value; }
        }
        public List<CLI_Cliente_Contacto> ListaContactos
        {
            // Queried again on every read and returned as a new list each time. ClienteActual must
            // already be set.
            get { return DC.CLI_Cliente_Contactos.Where(x => x.IDCliente == ClienteActual.IDPersona).ToList(); }
        }
        public List<CLI_TipoSituacionCliente> ListaTipoSituaciones
        {
            get { return _ListaTipoSituaciones; }
        }
        public List<CLI_TipoMotivoSituacionCliente> ListaMotivos
        {
            get { return _ListaMotivos; }
        }



        #region REDEFINIDOS
        public static PGConfigBuscador BuscadorClientes
        {
            get
            {
                return PAComun.Buscadores.DeClientes;
            }
        }

        public override int? ID
        {
            // Taken from the client row's IDPersona. GuardarBD reads it only after its first
            // submit.
            get { return _ClienteActual.IDPersona; }
        }
        public override PGConfigBuscador ConfiguracionBuscador
        {
            get
            {
                return BuscadorClientes;
            }
        }
        #endregion
        #endregion

        #region METODOS

        #region PRINCIPALES
        private void InicializarBD()
        {
            //OPTIMIZACION
            DataLoadOptions options = new DataLoadOptions();
            // Person is loaded with client, address with person, provinces with country, and
            // reasons with each situation type, so these relations come with their parent rows.
            // The options are assigned before the two list queries below.
            options.LoadWith<CLI_Cliente>(t => t.PAC_Persona);
            options.LoadWith<PAC_Persona>(p => p.PAC_Direccion);
            options.LoadWith<PAC_Pai>(p => p.PAC_Provincias);
            options.LoadWith<CLI_TipoSituacionCliente>(x => x.CLI_Motivo_SituacionClientes);
            DC.LoadOptions = options;

            _ListaTipoSituaciones = DC.CLI_TipoSituacionClientes.ToList();
            _ListaMotivos = DC.CLI_TipoMotivoSituacionClientes.ToList();
        }
        public override void NuevoBD()
        {
            InicializarBD();

            _ClienteActual = new CLI_Cliente();
            _ClienteActual.PAC_Persona = new PAC_Persona();
            DC.PAC_Personas.InsertOnSubmit(_ClienteActual.PAC_Persona);
            DC.CLI_Clientes.InsertOnSubmit(_ClienteActual);

            CLI_SituacionCliente sc = new CLI_SituacionCliente();
            sc.Fecha = DateTime.Now;
            // A new client starts with the situation type whose ID is -1, picked from the list
            // just loaded.
            sc.CLI_TipoSituacionCliente = _ListaTipoSituaciones.Find(x => x.ID == -1);
            _ClienteActual.NuevaSituacion(sc);

            _DIP = new DatosInfoPersonalizada();
            _DIP.TablaGestionada = "CLI_Cliente";
            // null is passed because the new client has no ID yet; CargarBD passes the loaded id
            // instead.
            _DIP.LeerDatosDeBD(null);

        }
        public override void CargarBD(int id)
        {
            InicializarBD();

            _ClienteActual = DC.CLI_Clientes.FirstOrDefault(t => t.IDPersona == id);
            // When no row matches, PGExcepcion_ElementoNoEncontrado is thrown before _DIP is
            // rebuilt.
            if (_ClienteActual == null || _ClienteActual.IDPersona != id)
                throw new PGExcepcion_ElementoNoEncontrado();


            _DIP = new DatosInfoPersonalizada();
            _DIP.TablaGestionada = "CLI_Cliente";
            _DIP.LeerDatosDeBD(id);
        }

        public override bool HayDatosModificadosBD()
        {
            // Only the custom-field data is checked; edits to ClienteActual itself are not counted
            // here.
            return _DIP.HayDatosModificados();
        }
        public override void GuardarBD()
        {
            try
            {
                // An attached image is renamed to the person's full name before the submit, so the
                // new name is saved along with the other changes.
                if (_ClienteActual.PAC_Persona.PAC_Imagen != null)
                    _ClienteActual.PAC_Persona.PAC_Imagen.Nombre = _ClienteActual.PAC_Persona.DarNombreCompleto();

                // This first submit writes the client so that ID.Value can then be read for
                // _DIP.GuardarDatosEnBD.
                DC.SubmitChanges();

                _DIP.GuardarDatosEnBD(this.ID.Value);

                // Agenda changes made here stay pending until the last SubmitChanges.
                // EnviarEventoAgendaModificadaSiProcede runs between the two calls so it can still
                // see those changes in the change set.
                ExtensionBD.ActualizarAgendaDeTodosLosContactos(ClienteActual.PAC_Persona, DC);

                EnviarEventoAgendaModificadaSiProcede();

                DC.SubmitChanges();
            }
            catch
            {
                throw;
            }
        }

        public override bool Eliminar(int id)
        {
            try
            {
                // An id of 0 skips everything and returns false.
                if(id != 0)
                {
                    // If the client is in use and the user declines the prompt, nothing is changed
                    // and false is returned.
                    if(_ClienteActual.EstaEnUso(DC) && ! PGMessageBox.Preguntar(Properties.Resources.Entidad_Cliente_PreguntarEliminarClienteConActividad, Properties.Resources.ApartadoCliente_TituloGestionClientes))
                        return false;

                    // Each pass hands the first resource to AsignarRecursoPersona. The loop ends
                    // only once those calls have emptied REC_Recursos.
                    while(_ClienteActual.PAC_Persona.REC_Recursos.Count > 0)
                    {
                        AsignacionRecurso.AsignarRecursoPersona(_ClienteActual.PAC_Persona.REC_Recursos.First(), null, true);
                    }
                    foreach(var contacto in _ClienteActual.CLI_Cliente_Contactos)
                    {
                        PAAgendaCliente.EliminarTelefonosContactoEnAgenda(DC, contacto);
                    }

                    // Contacts are reached both through the client and through its person, and
                    // phones are removed for both sets.
                    foreach(var contacto in _ClienteActual.PAC_Persona.CLI_Cliente_Contactos)
                    {
                        PAAgendaCliente.EliminarTelefonosContactoEnAgenda(DC, contacto);
                    }

                    PAAgendaCliente ag = PAAgendaCliente.DeBD(DC, ClienteActual);
                    // Phones are removed one by one from the head of ListaTelefonos until it is
                    // empty, and the agenda is then saved through DC.
                    while(ag.ListaTelefonos.Count > 0)
                    {
                        ag.EliminarTelefonoDeAgenda(ag.ListaTelefonos.First());
                    }

                    ag.GuardarEnBD(DC);


                    // The client is removed only after resources and phones are detached, and the
                    // one SubmitChanges below writes all of it.
                    _ClienteActual.EliminarDeBD(DC);

                    DC.SubmitChanges();
                    return true;
                }
            }
            catch(Exception)
            {
                // Any failure in the block, including one while asking the user, becomes
                // PGExcepcion_EliminarElemento with a fixed message. The original exception is not
                // passed on.
                throw new PGExcepcion_EliminarElemento(global::Modulo_GestionClientes.Properties.Resources.Entidad_Cliente_ErrorEliminandoClienteBD);
            }

            return false;
        }
        public override void Validar()
        {
            // Checks run in the order name, document, PIN, and the first duplicate found throws
            // with its own message. A null IDTipoDocumento is sent to the document check as -1.
            if (_ClienteActual.PAC_Persona.ExisteNombre(DC))
                throw new Exception(Properties.Resources.ApartadoCliente_ErrorNombreClienteRepetido);
            
            //VALIDACION DE EXISTE DOCUMENTO
            if (ValidarDocumentacion.ExisteDocumento(DC, ClienteActual.PAC_Persona.Documento, ClienteActual.PAC_Persona.IDTipoDocumento ?? -1, ClienteActual.PAC_Persona))
                throw new Exception(Properties.Resources.ApartadoCliente_ErrorDocumentoRepetido);

            if(ClienteActual.PAC_Persona.ExistePIN(DC))
                throw new Exception(Properties.Resources.Entidad_Cliente_YaExisteUnaPersonaEnLaBaseDeDatosConEsePIN);
        }
        public override string NombreTipo
        {
            get { return Properties.Resources.Entidad_Cliente_Cliente; }
        }
        public override string NombreElemento
        {
            get { return _ClienteActual.PAC_Persona.NombreCompleto; }
        }

        void EnviarEventoAgendaModificadaSiProcede()
        {
            // Any pending insert, delete or update triggers the event; with nothing pending, no
            // event is sent.
            if(_DC.GetChangeSet().Inserts.Count() > 0 || _DC.GetChangeSet().Deletes.Count() > 0 || _DC.GetChangeSet().Updates.Count() > 0)
            {
                PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_AgendaModificada ev = new PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_AgendaModificada();
                ev.Tipo = PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_AgendaModificada.TipoAgendaModificada.Clientes;
                // The list has one entry per contact of the client, each the IDPersona of that
                // contact's CLI_Cliente.
                ev.IDElementosModificados = ClienteActual.CLI_Cliente_Contactos.Select(x => x.CLI_Cliente.IDPersona).ToList();
                PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(ev);
            }
        }
        #endregion

        #region ESPECIFICOS
        /// <summary>
        /// sc is the situation being edited. fechaMin and fechaMax are handed to the form unchanged
        /// as its date bounds. The result is what the modal dialog returns.
        /// </summary>
        public bool GestionarSituacion(CLI_SituacionCliente sc, DateTime? fechaMin, DateTime? fechaMax)
        {
            List<BD.CLI_TipoSituacionCliente> ss;
            try
            {
                // A situation with no type yet is offered every type except the client's current
                // one. For example, with types A, B and C and current B, the form lists A and C. A
                // situation that already has a type gets the full list.
                if (sc.CLI_TipoSituacionCliente == null)
                {
                    ss = new List<BD.CLI_TipoSituacionCliente>();
                    foreach (var s in _ListaTipoSituaciones)
                    {
                        if (s.ID != this.ClienteActual.SituacionActualCliente.CLI_TipoSituacionCliente.ID)
                            ss.Add(s);
                    }
                }
                else
                {
                    ss = _ListaTipoSituaciones;
                }
            }
            catch (Exception)
            {
                // If reading the current situation throws, the full list is used instead.
                ss =_ListaTipoSituaciones;
            }
            
            FCambioSituacion f = new FCambioSituacion();
            f.FechaMaxima = fechaMax;
            f.FechaMinima = fechaMin;
            f.OrigenDatos = sc;
            f.ListaMotivos = _ListaMotivos;
            // Situations are sorted by Nombre; reasons are passed in the order they were loaded.
            f.ListaSituaciones = ss.OrderBy(x => x.Nombre).ToList();

            PGDialogoModal D = new PGDialogoModal();
            D.OnAceptar += CambioEstado_OnAceptar;
            bool Resultado = D.Mostrar(Properties.Resources.ApartadoConfigCliente_MotivosSituacion, string.Empty, f);
            // The dialog is disposed before its result is returned.
            D.Dispose();
            return Resultado;
        }
        /// <summary>
        /// When FCambioSituacion.Validar fails, false is returned and LeerDatosDeControles is not
        /// called. Otherwise the controls are read back and true is returned.
        /// </summary>
        private bool CambioEstado_OnAceptar(object sender)
        {
            FCambioSituacion PGF = ((sender as PGDialogoModal).Control as FCambioSituacion);
            if (PGF.Validar())
            {
                PGF.LeerDatosDeControles();
                return true;
            }
            else
                return false;
        }
        #endregion

        #endregion
    }
}
