/*
 * Deactivates a client after checking that the session may modify section 3001. EjecutarAccion
 * loads the client in its own BDDataContext, sets the person's Activo flag to false and submits.
 * It then tells the user either that it was done or that the client was already inactive. Any
 * exception is logged with PGLog and not shown.
 */
using BD;
using PAComun;
using PGNucleo;
using System;
using System.Drawing;
using System.Linq;

namespace Modulo_GestionClientes
{
    public class AccionEstadoDarDeBaja : PGAccionApartado
    {
        #region PROPIEDADES
        public override int IDApartado
        {
            get { return 3001; }
        }

        public override string Grupo
        {
            get { return Properties.Resources.Acciones_Apartado_Cliente_Estado; }
        }
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }
        public override int Posicion
        {
            get { return 2; }
        }

        public override string Nombre
        {
            get { return Properties.Resources.Acciones_Apartado_Estado_Baja; }
        }
        public override string Descripcion
        {
            get { return Properties.Resources.Acciones_Apartado_Estado_Baja_Desc; }
        }
        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(global::PAComun.Properties.Resources.Apartado_Cliente, PGTipoIcono.mostrar, TamañoImagenPorDefecto);
            }
        }
        #endregion

        #region EJECUTAR
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            try
            {

                PGApartado ap = ContenedorCliente.Sesion.Apartados.FirstOrDefault(a => a.ID == 3001);
                // A missing section and a missing modify permission both end here with a warning
                // and no change.
                if(ap == null || !ContenedorCliente.Sesion.PermisoApartado[ap].Modificar)
                {
                    PGMessageBox.Avisar(Properties.Resources.SinPermisoAcciones);
                    return;
                }

                using(BDDataContext dc = new BDDataContext())
                {
                    // First throws when no client matches; that exception is caught below and only
                    // logged.
                    var cliente = dc.CLI_Clientes.First(x => x.IDPersona == idEntidad.Value);
                    // Only an active person is changed, so a repeated call leaves the row alone
                    // and shows the already-inactive warning.
                    if(cliente.PAC_Persona.Activo)
                    {
                        cliente.PAC_Persona.Activo = false;
                        dc.SubmitChanges();

                        PGMessageBox.Informar(Properties.Resources.Accion_DeBaja);
                    }
                    else
                        PGMessageBox.Avisar(Properties.Resources.Accion_Estado_YaFueDadoBaja);
                }
            }
            catch(Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
            }
        }
        #endregion

        #region MODIFICA DATOS
        /// <summary>
        /// True because the action writes Activo to the database.
        /// </summary>
        public override bool ModificaDatos
        {
            get { return true; }
        }
        #endregion
    }
}
