// Stand-in for the start of the LannoNix.NET program: the host's main window with the client-management module.
// The database file is the one the BD setting names (connection string "BD" in LannoNix.exe.config, else LannoNix.db
// beside the program), created on first run. LannoNix.NET is a Spanish program: under the invariant culture it runs in es-ES.
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PGNucleo;

namespace LannoNix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (CultureInfo.CurrentCulture.Name == "")
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            Application.EnableVisualStyles();
            Application.Run(new PGFContenedorCliente(Assembly.Load("Modulo_GestionClientes")));
        }
    }
}
