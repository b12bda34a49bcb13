/*
 * Tests the configuration window of apartado 3002 by finding its child controls by type or name
 * with Buscar and Pulsar, then checks what OnBotonGuardar wrote. One test adds a custom field, the
 * allowed motives of "Ausencia temporal" and a new motive type in one save. One walks the country
 * dialog through its name and province checks. One checks that a country with addresses is not
 * deleted and that, without delete permission, the types and custom-field controls disallow
 * deletion.
 */
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using PAComun;
using Xunit;

namespace Modulo_GestionClientes.Tests
{
    public class ConfiguracionTests : PruebaModulo
    {
        private FConfiguracion AbrirConfiguracion()
        {
            // The cast throws InvalidCastException if AbrirApartado returns a form of another
            // type.
            return (FConfiguracion)Contenedor.AbrirApartado(Apartado(3002));
        }

        [Fact]
        public void LaConfiguracionGuardaCamposPersonalizadosMotivosPorSituacionYTipos()
        {
            FConfiguracion ventana = AbrirConfiguracion();
            GestorInfoPersonalizada campos = Buscar<GestorInfoPersonalizada>(ventana);
            Pulsar(campos, "BotonNuevo");
            // BotonNuevo must leave a cell of the new row in edit mode, since EditingControl is
            // null when no cell is being edited.
            Buscar<DataGridView>(campos).EditingControl.Text = "Alergias";

            KryptonPage ausencia = Buscar<KryptonNavigator>(ventana, "_NavMotivoSituacion").Pages.First(p => p.Text == "Ausencia temporal");
            KryptonCheckedListBox motivos = (KryptonCheckedListBox)ausencia.Controls[0];
            // Only "Enfermedad" stays checked and all other motives on the page are cleared, so a
            // single allowed motive, 2, is expected for situation type 1.
            for (int i = 0; i < motivos.Items.Count; i++)
                motivos.SetItemChecked(i, motivos.Items[i].ToString() == "Enfermedad");

            ControlTipos tipos = Buscar<ControlTipos>(ventana);
            KryptonNavigator listas = Buscar<KryptonNavigator>(tipos);
            listas.SelectedPage = listas.Pages.First(p => p.Text == "Motivos de situación");
            Pulsar(tipos, "BotonNuevo");
            Buscar<DataGridView>(listas.SelectedPage).EditingControl.Text = "Ingreso programado";
            ventana.OnBotonGuardar();

            using (BDDataContext dc = BD())
            {
                Assert.Equal("Alergias", dc.PAC_InfoPersonalizadaCampos.Single(c => c.Tabla == "CLI_Cliente").Nombre);
                Assert.Equal(new[] { 2 }, dc.CLI_Motivo_SituacionClientes.Where(m => m.IDTipoSituacionCliente == 1).Select(m => m.IDTipoMotivoSituacionCliente));
                Assert.Single(dc.CLI_TipoMotivoSituacionClientes.Where(m => m.Nombre == "Ingreso programado"));
            }
        }

        [Fact]
        public void UnPaisNecesitaUnNombreUnicoYAlMenosUnaProvinciaDeNombreUnico()
        {
            FConfiguracion ventana = AbrirConfiguracion();
            string error = null;
            // These handlers and messages are queued before BotonNuevo of _PanelPaises is pressed.
            // Aceptar on an empty dialog records the Nombre error; "España" gives the
            // repeated-country message; "Portugal" with no province gives the missing-province
            // message; then two province dialogs are opened.
            Dialogo(d =>
            {
                Pulsar(d, "Aceptar");
                error = Campo(d, "Nombre").Error;
                Rellenar(d, "Nombre", "España");
                Pulsar(d, "Aceptar");
                Rellenar(d, "Nombre", "Portugal");
                Pulsar(d, "Aceptar");
                Pulsar(d, "_PGProvincias", "BotonNuevo");
                Pulsar(d, "_PGProvincias", "BotonNuevo");
            });
            Mensaje();
            Mensaje();
            Dialogo(d => Rellenar(d, "Nombre", "Lisboa"));
            // The second province repeats "Lisboa", so its Aceptar gives the repeated-province
            // message and that dialog closes with Cancelar, leaving a single Lisboa.
            Dialogo(d => { Rellenar(d, "Nombre", "Lisboa"); Pulsar(d, "Aceptar"); }, "Cancelar");
            Mensaje();
            Pulsar(ventana, "_PanelPaises", "BotonNuevo");
            ventana.OnBotonGuardar();

            Assert.NotNull(error);
            // Texto is applied to each key, and the three messages must appear in exactly this
            // order.
            Assert.Equal(new[] { "FGestionPais_YaExisteUnPaisConEseNombre", "FGestionPais_DebeIntroducirAlMenosUnaProvinciaAsociadaAlPai_Etc",
                "FGestionPais_YaExisteUnaProvinciaConElMismoNombreAsociadaAl_Etc" }.Select(Texto), Mensajes);
            Assert.Equal(new[] { "Lisboa" }, BD().PAC_Pais.Single(p => p.Nombre == "Portugal").PAC_Provincias.Select(p => p.Nombre));
        }

        [Fact]
        public void NoSeEliminaUnPaisConDireccionesNiSinPermisoTiposOCampos()
        {
            using (BDDataContext dc = BD())
            {
                // An address in the province Madrid ties its country to existing data, which must
                // stop the country from being deleted.
                dc.PAC_Direccions.InsertOnSubmit(new PAC_Direccion { Direccion = "Gran Vía 1", IDProvincia = dc.PAC_Provincias.First(p => p.Nombre == "Madrid").ID });
                dc.SubmitChanges();
            }
            // Delete permission for apartado 3002 is turned off before the window opens; the last
            // two checks expect the types and custom-field controls to disallow deletion.
            Contenedor.Sesion.PermisoApartado[Apartado(3002)].Eliminar = false;
            FConfiguracion ventana = AbrirConfiguracion();
            // "Sí" answers the delete confirmation; the next message, about the country's
            // addresses, is checked as the last message.
            Mensaje("Sí");
            Mensaje();
            Pulsar(ventana, "_PanelPaises", "BotonEliminar");
            ventana.OnBotonGuardar();

            Assert.Equal(Texto("FConfiguracion_NoSePuedeEliminarElRegistroDelPaisPorqueAlguna_Etc"), Mensajes.Last());
            Assert.Single(BD().PAC_Pais);
            Assert.False(Buscar<ControlTipos>(ventana).PermiteEliminar);
            Assert.False(Buscar<GestorInfoPersonalizada>(ventana).PermiteEliminar);
        }
    }
}
