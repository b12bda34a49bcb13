/*
 * Covers garment tags read for a client: saving them with a color, deleting one, and refusing a
 * tag the client already has. Tags are typed into the reading dialog's Tag field and read with
 * LeerPrenda before the dialog is accepted or cancelled.
 */
using System.Linq;
using System.Windows.Forms;
using BD;
using Xunit;

namespace Modulo_GestionClientes.Tests
{
    public class PrendasTests : PruebaModulo
    {
        /// <summary>
        /// Reads several tags in one dialog by filling Tag and pressing LeerPrenda once per tag.
        /// </summary>
        private static void LeerPrendas(PGNucleo.PGDialogoModal dialogo, params string[] etiquetas)
        {
            foreach (string etiqueta in etiquetas)
            {
                Rellenar(dialogo, "Tag", etiqueta);
                Pulsar(dialogo, "LeerPrenda");
            }
        }

        [Fact]
        public void LasPrendasLeidasSeGuardanConElClienteYSeEliminan()
        {
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            Dialogo(d => { Campo(d, "IDColor").Valor = 2; LeerPrendas(d, "T1", "T2"); });
            Pulsar(ventana, "_PanelPrendas", "BotonNuevo");
            ventana.OnBotonGuardar();
            // Each string is tag, garment type and color. Color 2 comes from the dialog; type 1 is
            // not set by the test.
            Assert.Equal(new[] { "T1 1 2", "T2 1 2" }, BD().LAV_Prendas.ToList().Select(p => p.IDTag + " " + p.IDTipoPrenda + " " + p.IDColor).OrderBy(x => x));

            DataGridView prendas = Buscar<DataGridView>(ventana, "_GridPrendas");
            // T1's row is found by its first cell, not by index.
            Seleccionar(prendas, prendas.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "T1").Index);
            Mensaje("Sí");
            Pulsar(ventana, "_PanelPrendas", "BotonEliminar");
            ventana.OnBotonGuardar();
            Assert.Equal(new[] { "T2" }, BD().LAV_Prendas.Select(p => p.IDTag));
        }

        [Fact]
        public void UnaEtiquetaQueYaTieneElClienteNoSeLeeOtraVez()
        {
            FEntidad_Cliente ventana = NuevoCliente("Ana", "López", "111A");
            Dialogo(d => LeerPrendas(d, "T1"));
            Pulsar(ventana, "_PanelPrendas", "BotonNuevo");
            // T1 is read again and the dialog is cancelled. The message queued next answers the
            // notice, which must name T1, and the grid still has a single row.
            Dialogo(d => LeerPrendas(d, "T1"), "Cancelar");
            Mensaje();
            Pulsar(ventana, "_PanelPrendas", "BotonNuevo");
            Assert.Contains("T1", Mensajes.Single());
            Assert.Equal(1, Buscar<DataGridView>(ventana, "_GridPrendas").Rows.Count);
        }
    }
}
