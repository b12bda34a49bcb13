/*
 * Shows one client's situation history in a modal report viewer. EjecutarAccion loads the client
 * through Entidad_Cliente and asks PAComun.Buscadores for a search configuration built from that
 * client. It then runs the search before the dialog opens.
 */
using System.Drawing;
using PGNucleo;
using BD;
using PAComun;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_GestionClientes
{
    public class Accion_HistoricoSituacion : PGAccionApartado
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
                return 3;
            }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionHistoricoSituacion;
            }
        }
        public override string Descripcion
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionHistoricoSituacionDescripcion;
            }
        }
        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PGNucleo.Properties.Resources.Historico, PGTipoIcono.MostrarElemento, TamañoImagenPorDefecto);
            }
        }

        /// <summary>
        /// RequiereIDEntidad returns true for this action, and idEntidad.Value throws
        /// InvalidOperationException when idEntidad is null.
        /// </summary>
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using(Entidad_Cliente e = new Entidad_Cliente())
            {
                e.Cargar(idEntidad.Value);
                using (PGVisorInformes v = new PGVisorInformes())
                {
                    // The configuration is built from ClienteActual, so it can only be made after
                    // Cargar has loaded the client. The viewer's title and description are copied
                    // from it.
                    var config = PAComun.Buscadores.BuscadorHistoricoCliente(e.ClienteActual);
                    v.MostrarBuscador = true;
                    v.PermitirCambiarDeInforme = false;
                    v.Titulo = config.Titulo;
                    v.Descripcion = config.Descripcion;

                    // The report is loaded and the search run before ShowDialog, so the window
                    // opens with results already shown. Both the viewer and the entity are
                    // disposed once the modal dialog closes.
                    v.CargarInforme(config, null);
                    v.EjecutarBusqueda();

                    v.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Viewing history writes nothing, so the caller is told no data changes.
        /// </summary>
        public override bool ModificaDatos
        {
            get { return false; }
        }
    }
}
