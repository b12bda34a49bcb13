/*
 * Records a new situation for a client. EjecutarAccion loads the client and builds a
 * CLI_SituacionCliente stamped with the client's ID and the current time. It passes that situation
 * to GestionarSituacion together with the date of the client's current situation. Only when that
 * call returns true is the situation attached to the client with NuevaSituacion, saved through the
 * entity's DC and reflected in the calling window.
 */
using System;
using System.Drawing;
using PGNucleo;
using BD;

namespace Modulo_GestionClientes
{
    public class Accion_ModificarSituacion : PGAccionApartado
    {
        public override int IDApartado
        {
            get { return 3001; }
        }
        public override string Grupo
        {
            get { return global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_Situacion; }
        }
        public override bool RequiereIDEntidad
        {
            get
            {
                return true;
            }
        }
        public override int Posicion
        {
            get
            {
                return 1;
            }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionCambioSituacion;
            }
        }
        public override string Descripcion
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionCambioSituacionDescripcion;
            }
        }
        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PGNucleo.Properties.Resources.Historico, PGTipoIcono.flecha, TamañoImagenPorDefecto);
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            Entidad_Cliente e = new Entidad_Cliente();
            // .Value throws InvalidOperationException when idEntidad is null.
            e.Cargar(idEntidad.Value);

            CLI_SituacionCliente sc = new CLI_SituacionCliente();
            sc.IDCliente = e.ClienteActual.IDPersona;
            sc.Fecha = DateTime.Now;

            // fechaMin stays null for a client with no current situation, as when recording a
            // first one; otherwise it carries the Fecha of SituacionActualCliente.
            DateTime? fechaMin = null;
            var ultimaSituacion = e.ClienteActual.SituacionActualCliente;
            if (ultimaSituacion != null)
                fechaMin = ultimaSituacion.Fecha;

            // A false result leaves sc unattached to the client, and nothing is submitted or
            // refreshed.
            if (e.GestionarSituacion(sc, fechaMin, null))
            {
                // The situation is added to the client before SubmitChanges, and the window
                // refresh comes only after the save.
                e.ClienteActual.NuevaSituacion(sc);
                e.DC.SubmitChanges();

                if (ventana is FEntidad_Cliente)
                    (ventana as FEntidad_Cliente).ActualizarSituacionCliente(e);
                
            }
            // Disposed whether or not a situation was saved.
            e.Dispose();
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }
    }
}
