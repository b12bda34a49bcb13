/*
 * Checks how the client management module plugs into the main program. It covers the section,
 * module ID and name, sub-sections 3001 and 3002, the two report views, the five actions of 3001
 * and the navigation tree. It also checks that the manual's file name follows the thread culture,
 * and that both report views list the created clients and can be closed.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PGNucleo;
using Xunit;

namespace Modulo_GestionClientes.Tests
{
    public class ModuloTests : PruebaModulo
    {
        [Fact]
        public void ElProgramaCargaLaSeccionElModuloSusApartadosInformesYAcciones()
        {
            Assert.Equal(1, Contenedor.Secciones.Single().ID);
            PGModulo modulo = Contenedor.Modulos.Single();
            Assert.Equal(new object[] { 3000, 1, Texto("ApartadoCliente_TituloGestionClientes") }, new object[] { modulo.ID, modulo.IDSeccion, modulo.Nombre });
            Assert.Equal(new[] { 3001, 3002 }, Contenedor.Sesion.Apartados.Select(a => a.ID));
            Assert.Equal(new[] { Texto("ModuloCliente_VistaClientes"), Texto("ModuloCliente_VistaHistoricoClientes") }, modulo.VistasInforme.Select(v => v.Nombre));
            Assert.Equal(5, Contenedor.Acciones.Count(a => a.IDApartado == 3001));
            TreeView arbol = Buscar<TreeView>(Contenedor);
            // The module's entries sit under the first child of the tree's first root node.
            Assert.Equal(new[] { Texto("ApartadoCliente_Clientes"), Texto("ApartadoConfigCliente_Configuración"), "Informes" },
                arbol.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ElManualDependeDelIdiomaDelPrograma()
        {
            PGModulo modulo = Contenedor.Modulos.Single();
            // The original culture is restored in finally so later tests on this thread keep it
            // even if an assertion fails.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                Assert.Equal("Chapitre.Gestion.Clients.pdf", modulo.NombreFicheroManual);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                Assert.Equal("Chapter.Clients.Management.pdf", modulo.NombreFicheroManual);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                Assert.Equal("Capitulo.Gestion.de.Clientes.pdf", modulo.NombreFicheroManual);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void LasVistasDeInformeMuestranLosClientesYElHistoricoDeTodos()
        {
            CrearCliente("Ana", "López", "1A");
            CrearCliente("Luis", "Pérez", "2B");
            PGModulo modulo = Contenedor.Modulos.Single();
            DataGridView clientes = Buscar<DataGridView>(Contenedor.AbrirVistaInforme(modulo.VistasInforme[0]));
            // Sorted so that the grid's row order does not affect the comparison.
            Assert.Equal(new[] { "Ana", "Luis" }, clientes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nombre"].Value).OrderBy(x => x));
            PGVisorInformes vista = Contenedor.AbrirVistaInforme(modulo.VistasInforme[1]);
            // Two clients were created and each gets one history entry, so the history view has
            // two rows.
            Assert.Equal(2, Buscar<DataGridView>(vista).Rows.Count);
            Pulsar(vista, "Cerrar");
            // Pressing Cerrar hides the viewer.
            Assert.False(vista.Visible);
        }
    }
}
