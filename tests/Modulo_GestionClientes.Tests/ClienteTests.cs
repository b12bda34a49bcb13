/*
 * Tests the client module through its entity window and entity class against the database given by
 * BD(): a new client is saved with its situation, phones and custom info; required fields, a
 * repeated name or document, another person's PIN and a development cap of ten clients each block
 * a save; a saved client reopens, edits and saves; an unknown ID does not open; and deletion
 * removes the client's data. Each test sets up rows, calls OnBotonGuardar or OnBotonEliminar
 * directly, then checks a new context. Expected messages are compared with the Texto of their keys
 * and read back from Mensajes.
 */
using System.Linq;
using BD;
using PGNucleo;
using Xunit;

namespace Modulo_GestionClientes.Tests
{
    public class ClienteTests : PruebaModulo
    {
        /// <summary>
        /// Mensaje is called once before the save because each caller expects the save to end in a
        /// message, which the test then reads from Mensajes.
        /// </summary>
        private void GuardarConMensaje(FEntidad_Cliente ventana)
        {
            Mensaje();
            ventana.OnBotonGuardar();
        }

        [Fact]
        public void UnClienteNuevoSeGuardaConSuSituacionInicialYSuInformacionPersonalizada()
        {
            // The custom field for CLI_Cliente is stored before NuevoCliente opens the window, so
            // that the window can show it; the last checks expect its value "Polen" under the new
            // client's IDPersona.
            using (BDDataContext dc = BD())
            {
                dc.PAC_InfoPersonalizadaCampos.InsertOnSubmit(new PAC_InfoPersonalizadaCampo { Tabla = "CLI_Cliente", Nombre = "Alergias" });
                dc.SubmitChanges();
            }
            FEntidad_Cliente ventana = NuevoCliente("Ana", "López", "111A");
            Rellenar(ventana, "TelefonoMovil", "600111222", "1", "Polen");
            ventana.OnBotonGuardar();

            using (BDDataContext dc = BD())
            {
                CLI_Cliente cliente = dc.CLI_Clientes.Single();
                Assert.Equal("Ana López", cliente.PAC_Persona.NombreCompleto);
                // A new client is expected to start in situation type -1, set by the save and not
                // by the test.
                Assert.Equal(-1, cliente.SituacionActualCliente.IDTipoSituacionCliente);
                Assert.Equal("Polen", dc.PAC_InfoPersonalizadaValors.Single(v => v.IDElemento == cliente.IDPersona).Valor);
                // Only agenda rows linked to a centre phone are counted, and two are expected for
                // the new client.
                Assert.Equal(2, dc.CLI_TelefonoAgendas.Count(t => t.IDCliente == cliente.IDPersona && t.IDTelefonoCentro != null));
            }
        }

        [Fact]
        public void NoSeGuardaUnClienteSinLosDatosObligatorios()
        {
            // The empty second argument leaves Apellido1 blank, so the save should stop with an
            // error on that field and write no client.
            FEntidad_Cliente ventana = NuevoCliente("Ana", "", "111A");
            ventana.OnBotonGuardar();
            Assert.NotNull(Campo(ventana, "Apellido1").Error);
            Assert.Empty(BD().CLI_Clientes);
        }

        [Fact]
        public void NoSeGuardaUnClienteConNombreODocumentoRepetido()
        {
            // Each later client differs from the stored one in one field: the first repeats the
            // name with a new document, the second repeats the document with a new name. Each is
            // expected to give exactly one message, in that order.
            CrearCliente("Ana", "López", "111A");
            GuardarConMensaje(NuevoCliente("Ana", "López", "222B"));
            GuardarConMensaje(NuevoCliente("Luis", "Pérez", "111A"));
            Assert.Equal(new[] { Texto("ApartadoCliente_ErrorNombreClienteRepetido"), Texto("ApartadoCliente_ErrorDocumentoRepetido") }, Mensajes);
            Assert.Single(BD().CLI_Clientes);
        }

        [Fact]
        public void NoSeValidaUnClienteConElPINDeOtraPersona()
        {
            using (BDDataContext dc = BD())
            {
                dc.PAC_Personas.InsertOnSubmit(new PAC_Persona { Nombre = "Eva", PIN = "1234" });
                dc.SubmitChanges();
            }
            // If Validar did not throw, Record.Exception would return null and reading Message
            // would make the test fail.
            using (Entidad_Cliente e = new Entidad_Cliente())
            {
                e.Nuevo();
                e.ClienteActual.PAC_Persona.Nombre = "Ana";
                e.ClienteActual.PAC_Persona.PIN = "1234";
                Assert.Equal(Texto("Entidad_Cliente_YaExisteUnaPersonaEnLaBaseDeDatosConEsePIN"), Record.Exception(() => e.Validar()).Message);
            }
        }

        [Fact]
        public void EnModoDesarrolloNoSeGuardaUnUndecimoCliente()
        {
            // Ten clients are saved through Entidad_Cliente without the window, so the cap is
            // reached with no message; only the eleventh goes through the window, where the limit
            // message is expected and nothing is saved.
            for (int i = 0; i < 10; i++)
                using (Entidad_Cliente e = new Entidad_Cliente())
                {
                    e.Nuevo();
                    e.ClienteActual.PAC_Persona.Nombre = "Cliente" + i;
                    e.Guardar();
                }
            GuardarConMensaje(NuevoCliente("Ana", "López", "111A"));
            Assert.Equal(Texto("FEntidad_Cliente_ErrorMaximoNumeroClientesSuperado"), Mensajes.Single());
            Assert.Equal(10, BD().CLI_Clientes.Count());
        }

        [Fact]
        public void UnClienteGuardadoSeAbreSeModificaYSeGuarda()
        {
            int id = CrearCliente("Ana", "López", "111A");
            FEntidad_Cliente ventana = AbrirCliente(id);
            Assert.Equal("Ana", Campo(ventana, "Nombre").Valor);
            Rellenar(ventana, "Apellido2", "García");
            // With "No" given to the unsaved-changes question asked on close, the close is
            // cancelled and the window stays visible.
            Mensaje("No");
            ventana.Close();
            Assert.True(ventana.Visible);
            ventana.OnBotonGuardar();
            Assert.Equal("Ana López García", BD().CLI_Clientes.Single().PAC_Persona.NombreCompleto);
            // After the save nothing is pending, so this close goes through without a question.
            ventana.Close();
            Assert.False(ventana.Visible);
        }

        [Fact]
        public void UnClienteQueNoExisteNoSeAbre()
        {
            Mensaje();
            Assert.Null(AbrirCliente(999));
            // Loading directly throws PGExcepcion_ElementoNoEncontrado, while opening through
            // AbrirCliente gives null after one message.
            Assert.Throws<PGExcepcion_ElementoNoEncontrado>(() => new Entidad_Cliente().Cargar(999));
        }

        [Fact]
        public void AlEliminarUnClienteSeBorranSusDatosYSeLiberanSusRecursos()
        {
            int id = CrearCliente("Ana", "López", "111A");
            using (BDDataContext dc = BD())
            {
                // A resource linked to the client makes deletion ask an extra question about
                // activity.
                dc.REC_Recursos.InsertOnSubmit(new REC_Recurso { Nombre = "Habitación 12", IDPersona = id });
                dc.SubmitChanges();
            }
            FEntidad_Cliente ventana = AbrirCliente(id);
            // First try: the delete confirmation is answered "Sí" and the activity question "No",
            // so the client remains.
            Mensaje("Sí");
            Mensaje("No");
            ventana.OnBotonEliminar();
            Assert.Equal(Texto("Entidad_Cliente_PreguntarEliminarClienteConActividad"), Mensajes.Last());
            Assert.Single(BD().CLI_Clientes);

            // Second try answers both questions "Sí": the client, its person and its agenda phones
            // are removed, and the resource stays with IDPersona set to null.
            Mensaje("Sí");
            Mensaje("Sí");
            ventana.OnBotonEliminar();
            using (BDDataContext dc = BD())
            {
                Assert.Empty(dc.CLI_Clientes);
                Assert.Empty(dc.PAC_Personas);
                Assert.Empty(dc.CLI_TelefonoAgendas);
                Assert.Null(dc.REC_Recursos.Single().IDPersona);
            }
        }
    }
}
