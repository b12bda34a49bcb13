/*
 * Drives the contacts and agenda panels of the client window the way a user would. The panels
 * cover adding a brand-new person or an existing client as a contact, the inverse relation offered
 * for a client, editing and deleting a contact, opening a contact's own client window, and editing
 * agenda phones. Every answer to a modal dialog is queued before the button that opens it is
 * pressed. The timer in PruebaModulo hands the queued answers to the dialogs in the order they
 * open. A leftover answer or an unanswered dialog makes Dispose fail the test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BD;
using Xunit;

namespace Modulo_GestionClientes.Tests
{
    public class ContactosTests : PruebaModulo
    {
        // Nuevo contacto: crear una persona nueva (1) o buscar una que ya existe (2); después, los diálogos que siguen
        private void NuevoContacto(FEntidad_Cliente ventana, int eleccion, params Action[] siguientes)
        {
            Dialogo(d => Campo(d, "Elegir").Valor = eleccion);
            foreach (Action siguiente in siguientes)
                siguiente();
            Pulsar(ventana, "_PanelContactos", "BotonNuevo");
        }

        /// <summary>
        /// Saves Ana with one new contact, Eva Ruiz, who has a mobile phone and relation type 2. It
        /// disposes the window and returns Ana's ID so the caller can reopen her from the database.
        /// </summary>
        private int CrearConContactoNuevo()
        {
            int id = CrearCliente("Ana", "López", "111A");
            FEntidad_Cliente ventana = AbrirCliente(id);
            NuevoContacto(ventana, 1, () => Dialogo(d => { Rellenar(d, "Nombre", "Eva", "Apellido1", "Ruiz", "TelefonoMovil", "600222333"); Campo(d, "IDTipoRelacionContacto").Valor = 2; }));
            // Without saving, the contact exists only in the window and the database checks would
            // find nothing.
            ventana.OnBotonGuardar();
            ventana.Dispose();
            return id;
        }

        [Fact]
        public void UnaPersonaNuevaSeGuardaComoContactoYSusTelefonosEntranEnLaAgenda()
        {
            int id = CrearConContactoNuevo();
            using (BDDataContext dc = BD())
            {
                // Single also proves that exactly one contact row was written.
                CLI_Cliente_Contacto contacto = dc.CLI_Cliente_Contactos.Single();
                Assert.Equal(new object[] { id, "Eva Ruiz", 2 }, new object[] { contacto.IDCliente, contacto.PAC_Persona.NombreCompleto, contacto.IDTipoRelacionContacto });
                // The contact's mobile number is stored as an agenda row keyed by the contact
                // person's ID.
                Assert.Equal("600222333", dc.CLI_TelefonoAgendas.Single(t => t.IDPersonaContacto == contacto.IDPersona).Telefono);
            }
        }

        [Fact]
        public void UnaPersonaQueYaEsClienteSeAñadeComoContactoConLaRelacionInversa()
        {
            int luis = CrearCliente("Luis", "Pérez", "222B");
            int ana = CrearCliente("Ana", "López", "111A");
            FEntidad_Cliente ventana = AbrirCliente(ana);
            // Picking Ana as her own contact only shows a message, so no relation dialog is queued
            // after it.
            NuevoContacto(ventana, 2, () => Elegir(ana), () => Mensaje());
            // For Luis the dialogs open in this order: relation dialog (type 3), the question
            // about the inverse relation answered Sí, then a second relation dialog for the
            // inverse row, also type 3.
            NuevoContacto(ventana, 2, () => Elegir(luis), () => Dialogo(d => Campo(d, "IDTipoRelacionContacto").Valor = 3),
                () => Mensaje("Sí"), () => Dialogo(d => Campo(d, "IDTipoRelacionContacto").Valor = 3));
            // Luis is already a contact, so only a notice appears and nothing is added.
            NuevoContacto(ventana, 2, () => Elegir(luis), () => Mensaje());
            ventana.OnBotonGuardar();

            Assert.Equal(new[] { Texto("FEntidad_Cliente_ElClienteYElContactoSonLaMismaPersona"), Texto("FEntidad_Cliente_PreguntarCrearRelacionInversaClienteContacto"),
                Texto("FEntidad_Cliente_LaPersonaSeleccionadaYaEsUnContactoDeEsteCliente") }, Mensajes);
            // ToList runs the query before the pairs are formatted in memory. OrderBy on a bool
            // puts false first, so "ana-luis" (key false) comes before "luis-ana" (key true),
            // matching the expected array.
            Assert.Equal(new[] { ana + "-" + luis, luis + "-" + ana }, BD().CLI_Cliente_Contactos.Where(c => c.IDTipoRelacionContacto == 3).ToList().Select(c => c.IDCliente + "-" + c.IDPersona).OrderBy(x => x != ana + "-" + luis));
        }

        [Fact]
        public void LaRelacionDeUnContactoSeEditaYAlEliminarloSeBorraLaPersonaQueNadieMasUsa()
        {
            int id = CrearConContactoNuevo();
            using (BDDataContext dc = BD())
            {
                // The note is written straight to the database so the test can check that the edit
                // dialog shows stored values.
                dc.CLI_Cliente_Contactos.Single().Observaciones = "Hija mayor";
                dc.SubmitChanges();
            }
            FEntidad_Cliente ventana = AbrirCliente(id);
            Seleccionar(Buscar<DataGridView>(ventana, "_DGVContactos"), 0);
            object[] mostrado = null;
            // Captures what the edit dialog shows before changing the relation to 4. The helper
            // then presses Aceptar.
            Dialogo(d => { mostrado = new[] { Campo(d, "IDTipoRelacionContacto").Valor, Campo(d, "Observaciones").Valor }; Campo(d, "IDTipoRelacionContacto").Valor = 4; });
            Pulsar(ventana, "_PanelContactos", "BotonEditar");
            ventana.OnBotonGuardar();
            Assert.Equal(new object[] { 2, "Hija mayor" }, mostrado);
            CLI_Cliente_Contacto editado = BD().CLI_Cliente_Contactos.Single();
            Assert.Equal(new object[] { 4, "Hija mayor" }, new object[] { editado.IDTipoRelacionContacto, editado.Observaciones });

            Seleccionar(Buscar<DataGridView>(ventana, "_DGVContactos"), 0);
            // Queued before Eliminar because the confirmation opens during the press.
            Mensaje("Sí");
            Pulsar(ventana, "_PanelContactos", "BotonEliminar");
            ventana.OnBotonGuardar();
            Assert.Equal(Texto("FEntidad_Cliente_PreguntarEliminarContactoNoAsociado"), Mensajes.Single());
            using (BDDataContext dc = BD())
            {
                Assert.Empty(dc.CLI_Cliente_Contactos);
                // Only Ana's person row remains, so Eva was deleted along with her contact link.
                Assert.Equal(new[] { "Ana" }, dc.PAC_Personas.Select(p => p.Nombre));
                // Rows with a contact person are the ones added for contacts; none may survive the
                // deletion.
                Assert.Empty(dc.CLI_TelefonoAgendas.Where(t => t.IDPersonaContacto != null));
            }
        }

        [Fact]
        public void LaFichaDeUnContactoQueEsClienteSeAbreDesdeSusContactos()
        {
            int luis = CrearCliente("Luis", "Pérez", "222B");
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            // Accepts the relation dialog unchanged and answers No to the inverse relation, so
            // only Ana's contact row is created.
            NuevoContacto(ventana, 2, () => Elegir(luis), () => Dialogo(d => { }), () => Mensaje("No"));
            ventana.OnBotonGuardar();
            Seleccionar(Buscar<DataGridView>(ventana, "_DGVContactos"), 0);
            Pulsar(ventana, "_PanelContactos", "BotonAbrir");
            // The window opened by Abrir is taken as the last open client window.
            FEntidad_Cliente fichaLuis = Application.OpenForms.OfType<FEntidad_Cliente>().Last();
            Assert.Equal(luis, fichaLuis.Entidad.ID);
        }

        [Fact]
        public void LaAgendaSoloSeEditaEnTelefonosGuardados()
        {
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            NuevoContacto(ventana, 1, () => Dialogo(d => Rellenar(d, "Nombre", "Eva", "Apellido1", "Ruiz", "TelefonoMovil", "600222333")));
            DataGridView agenda = Buscar<DataGridView>(ventana, "_DGVAgenda");
            // Before saving, editing this agenda row only shows a notice. Assert.Single confirms
            // it was the one dialog, and Dispose would reject an unexpected edit dialog.
            Seleccionar(agenda, 2);
            Mensaje();
            Pulsar(ventana, "_PanelAgenda", "BotonEditar");
            Assert.Single(Mensajes);

            ventana.OnBotonGuardar();
            // After saving, the row is located by its TELEFONO value rather than by position.
            Seleccionar(agenda, agenda.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["TELEFONO"].Value == "600222333").Index);
            Dialogo(d => { Rellenar(d, "Alias", "Hija"); Campo(d, "Favorito").Valor = true; });
            Pulsar(ventana, "_PanelAgenda", "BotonEditar");
            ventana.OnBotonGuardar();
            CLI_TelefonoAgenda telefono = BD().CLI_TelefonoAgendas.Single(t => t.Telefono == "600222333");
            Assert.Equal(new object[] { "Hija", true }, new object[] { telefono.Alias, telefono.Favorito });
        }
    }
}
