/*
 * Describes one PGSeccion with fixed values only: the ID and position are constants, the name and
 * description come from this module's resource strings, and the image comes from the PAComun
 * resources.
 */
using System.Drawing;
using PAComun;
using PGNucleo;

namespace Modulo_GestionClientes
{
    public class Seccion_GestionResidencial : PGSeccion
    {
        /// <summary>
        /// The fixed value 1 is returned on every call, so every instance reports the same ID.
        /// </summary>
        public override int ID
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
                return global::Modulo_GestionClientes.Properties.Resources.Seccion_GestionResidencial_GestionResidencial;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.Seccion_GestionResidencial_GestionResidencialDescripcion;
            }
        }

        public override Image Imagen
        {
            get
            {
                // The image comes from the PAComun assembly's resources, not from this module's
                // resources like the two strings.
                return PAComun.Properties.Resources.Seccion_GestionResidencial;
            }
        }

        public override int Posicion
        {
            get
            {
                return 1;
            }
        }
    }
}
