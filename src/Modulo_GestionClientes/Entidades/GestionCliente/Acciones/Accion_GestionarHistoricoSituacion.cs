/*
 * Opens a modal dialog for editing a client's situation history and saves the edits when the
 * dialog is accepted. EjecutarAccion loads the client into an Entidad_Cliente and hands that
 * entity to an FGestionarHistoricoSituacion form. It shows the form in a PGDialogoModal titled
 * with the client's full name, then submits the entity's data context and refreshes the calling
 * client window.
 */
using System.Drawing;
using PGNucleo;
using BD;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_GestionClientes
{
    public class Accion_GestionarHistoricoSituacion : PGAccionApartado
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
        /// <summary>
        /// Returns 2, while Accion_ModificarSituacion returns 1 under the same IDApartado and
        /// Grupo.
        /// </summary>
        public override int Posicion
        {
            get
            {
                return 2;
            }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionGestionarHistoricoSituacion;
            }
        }
        public override string Descripcion
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionGestionarHistoricoSituacionDescripcion;
            }
        }
        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PGNucleo.Properties.Resources.Historico,PGTipoIcono.Editar, TamañoImagenPorDefecto);
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            Entidad_Cliente e = new Entidad_Cliente();
            // idEntidad must have a value: .Value throws InvalidOperationException when it is
            // null, and RequiereIDEntidad returns true for this action.
            e.Cargar(idEntidad.Value);
            
            FGestionarHistoricoSituacion f = new FGestionarHistoricoSituacion();
            // The form gets the same entity whose DC is submitted below when the dialog is
            // accepted.
            f.EntidadCliente = e;
            
            PGDialogoModal D = new PGDialogoModal();
            // When Mostrar returns false, nothing is submitted here and the window is not
            // refreshed.
            if (D.Mostrar(global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_HistoricoSituaciones + ": " + e.ClienteActual.PAC_Persona.NombreCompleto, "", f))
            {
                e.DC.SubmitChanges();

                // Only an FEntidad_Cliente window gets its situation display refreshed; for other
                // window types the save still happens.
                if (ventana is FEntidad_Cliente)
                    (ventana as FEntidad_Cliente).ActualizarSituacionCliente(e);
            }

            // The dialog and the entity are disposed on both the accepted and the cancelled path.
            D.Dispose();
            e.Dispose();
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }
    }
}
