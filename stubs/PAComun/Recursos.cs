// Stand-in for the LannoNix.NET common library (PAComun): the images of the library, blank placeholders (no art files).
using System.Drawing;

namespace PAComun.Properties
{
    public static class Resources
    {
        public static Image Apartado_Cliente { get; } = new Bitmap(32, 32);
        public static Image Apartado_ConfiguracionGestionClientes { get; } = new Bitmap(32, 32);
        public static Image Seccion_GestionResidencial { get; } = new Bitmap(32, 32);
        public static Image Alarma { get; } = new Bitmap(32, 32);
    }
}
