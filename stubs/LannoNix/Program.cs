// Stand-in for the start of the LannoNix.NET program: the host's main window with the client-management module.
// The database file is the one the BD setting names (connection string "BD" in LannoNix.exe.config, else LannoNix.db
// beside the program), created on first run.
using System;
using System.Reflection;
using System.Windows.Forms;
using PGNucleo;

namespace LannoNix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new PGFContenedorCliente(Assembly.Load("Modulo_GestionClientes")));
        }
    }
}
