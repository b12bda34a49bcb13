/*
 * Covers a client's situation: the label and history on the window, the action that changes the
 * situation, the dialog that edits and deletes history entries, the history report, and the
 * Alta/Baja actions and their permission check. Dialog answers are queued in the order the dialogs
 * open, as in the other tests. Several dialogs press Aceptar with a bad date, read the field
 * error, then correct the date before the helper presses Aceptar again. Database rows are read
 * back after each action to confirm what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using Xunit;

namespace Modulo_GestionClientes.Tests
{
    public class SituacionTests : PruebaModulo
    {
        /// <summary>
        /// Takes only the first line of the composite label, trimmed.
        /// </summary>
        private static string Situacion(FEntidad_Cliente ventana)
        {
            return Buscar<PGLabelCompuesto>(ventana, "_LabelSituacion").Text.Split('\n')[0].Trim();
        }

        [Fact]
        public void LaFichaMuestraLaSituacionActualYElHistorico()
        {
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            Assert.Equal("Ingreso", Situacion(ventana));
            // A new client starts with one history entry, shown as Ingreso.
            Assert.Equal(1, Buscar<DataGridView>(ventana, "_DGVHistorico").Rows.Count);
        }

        [Fact]
        public void CambiarSituacionOfreceLasOtrasSituacionesSusMotivosYNoAceptaUnaFechaAnterior()
        {
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            DateTime ingreso = BD().CLI_SituacionClientes.Single().Fecha;
            List<string> situaciones = null, motivos = null;
            string error = null;
            Dialogo(d =>
            {
                // The first combo lists the situations other than the current one.
                situaciones = Opciones(d, 0);
                Campo(d, "IDTipoSituacionCliente").Valor = 3;
                // Read after choosing situation 3, so these are the motives offered for it.
                motivos = Opciones(d, 1);
                // A date one day before the entry date is rejected: Aceptar leaves the dialog open
                // and puts the error on Fecha. One day after is accepted when the helper presses
                // Aceptar again.
                Campo(d, "Fecha").Valor = ingreso.AddDays(-1);
                Pulsar(d, "Aceptar");
                error = Campo(d, "Fecha").Error;
                Campo(d, "Fecha").Valor = ingreso.AddDays(1);
                Campo(d, "IDTipoMotivoSituacionCliente").Valor = 4;
            });
            Accion<Accion_ModificarSituacion>(ventana);

            Assert.Equal(new[] { "Ausencia temporal", "Baja definitiva", "Hospitalización" }, situaciones);
            Assert.Equal(new[] { "Fallecimiento", "Traslado a otro centro" }, motivos);
            Assert.Equal(Texto("ApartadoCliente_FechaIncorrecta"), error);
            // The action writes the new situation to the database before the window is saved.
            CLI_SituacionCliente actual = BD().CLI_Clientes.Single().SituacionActualCliente;
            Assert.Equal(new int?[] { 3, 4 }, new[] { actual.IDTipoSituacionCliente, actual.IDTipoMotivoSituacionCliente });
            ventana.OnBotonGuardar();
            Assert.Equal("Baja definitiva", Situacion(ventana));

            // La ficha trabaja sobre el cliente releído: al eliminarlo no queda su nueva situación
            Mensaje("Sí");
            // Deleting the client asks two questions, both answered Sí.
            Mensaje("Sí");
            ventana.OnBotonEliminar();
            Assert.Empty(BD().CLI_SituacionClientes);
        }

        [Fact]
        public void EnElHistoricoUnaEntradaSeEditaEntreLasFechasDeSusVecinasYLaPrimeraNoSeElimina()
        {
            int id = CrearCliente("Ana", "López", "111A");
            DateTime ingreso;
            using (BDDataContext dc = BD())
            {
                ingreso = dc.CLI_SituacionClientes.Single().Fecha;
                // Adds two entries one and two days after the entry date, giving a history of
                // three in date order.
                dc.CLI_SituacionClientes.InsertAllOnSubmit(new[] {
                    new CLI_SituacionCliente { IDCliente = id, IDTipoSituacionCliente = 2, IDTipoMotivoSituacionCliente = 2, Fecha = ingreso.AddDays(1) },
                    new CLI_SituacionCliente { IDCliente = id, IDTipoSituacionCliente = 1, Fecha = ingreso.AddDays(2) } });
                dc.SubmitChanges();
            }
            FEntidad_Cliente ventana = AbrirCliente(id);
            string error = null;
            Dialogo(d =>
            {
                // In the management dialog, row 1 opens the edit dialog queued next. The two
                // deletions raise the three messages queued after it; the second is the notice
                // that the first entry cannot be deleted.
                DataGridView historico = Buscar<DataGridView>(d);
                Seleccionar(historico, 1);
                Pulsar(d, "_PGPanelGestion", "BotonEditar");
                Seleccionar(historico, 2);
                Pulsar(d, "_PGPanelGestion", "BotonEliminar");
                Seleccionar(historico, 0);
                Pulsar(d, "_PGPanelGestion", "BotonEliminar");
            });
            Dialogo(d =>
            {
                // The edited entry's neighbours are the entry date and two days later (48 h).
                // Three days (72 h) is outside that range and gets the error; 30 h lies inside and
                // is accepted.
                Campo(d, "Fecha").Valor = ingreso.AddDays(3);
                Pulsar(d, "Aceptar");
                error = Campo(d, "Fecha").Error;
                Campo(d, "Fecha").Valor = ingreso.AddHours(30);
            });
            Mensaje("Sí");
            Mensaje();
            Mensaje("Sí");
            Accion<Accion_GestionarHistoricoSituacion>(ventana);

            Assert.Equal(Texto("ApartadoCliente_FechaIncorrecta"), error);
            Assert.Equal(Texto("ApartadoCliente_AccionGestionarEstadoEliminarPrimeraEntrada"), Mensajes[1]);
            // Only the edited entry, now at 30 h, and the first entry remain.
            Assert.Equal(new[] { ingreso.AddHours(30), ingreso }, BD().CLI_SituacionClientes.OrderByDescending(s => s.Fecha).Select(s => s.Fecha));
            CLI_SituacionCliente editada = BD().CLI_Clientes.Single().SituacionActualCliente;
            // With the later situation-1 entry deleted, the edited entry (situation 2, motive 2)
            // becomes the current one.
            Assert.Equal(new int?[] { 2, 2 }, new[] { editada.IDTipoSituacionCliente, editada.IDTipoMotivoSituacionCliente });
            Assert.Equal("Hospitalización", Situacion(ventana));
        }

        [Fact]
        public void VerHistoricoMuestraSoloElDelCliente()
        {
            CrearCliente("Luis", "Pérez", "222B");
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            List<string> clientes = null;
            // Answers the report viewer directly: it collects the Cliente column and then closes
            // the viewer.
            Contestar<PGVisorInformes>(v =>
            {
                clientes = Buscar<DataGridView>(v).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Cliente"].Value).ToList();
                Pulsar(v, "Cerrar");
            });
            Accion<Accion_HistoricoSituacion>(ventana);
            // Luis also has a history entry, but it is not listed for Ana.
            Assert.Equal(new[] { "Ana López" }, clientes);
        }

        [Fact]
        public void DarDeAltaYDeBajaCambianElEstadoOAvisanDeQueYaLoEstaba()
        {
            int id = CrearCliente("Ana", "López", "111A");
            FEntidad_Cliente ventana = AbrirCliente(id);
            // Each action shows one message. Repeating an action reports that the client is
            // already in that state, and the person's Activo flag changes only on the first call.
            Mensaje();
            Accion<AccionEstadoDarDeBaja>(ventana);
            Assert.False(BD().PAC_Personas.Single().Activo);
            Mensaje();
            Accion<AccionEstadoDarDeBaja>(ventana);
            Mensaje();
            Accion<AccionEstadoDarDeAlta>(ventana);
            Mensaje();
            Accion<AccionEstadoDarDeAlta>(ventana);
            Assert.Equal(new[] { Texto("Accion_DeBaja"), Texto("Accion_Estado_YaFueDadoBaja"), Texto("Accion_DeAlta"), Texto("Accion_Estado_YaFueDadoAlta") }, Mensajes);
            Assert.True(BD().PAC_Personas.Single().Activo);
        }

        [Fact]
        public void SinPermisoParaModificarClientesNoSeDaDeBaja()
        {
            FEntidad_Cliente ventana = AbrirCliente(CrearCliente("Ana", "López", "111A"));
            // Without Modificar on sub-section 3001, Baja only shows the permission message and
            // the person stays active.
            Contenedor.Sesion.PermisoApartado[Apartado(3001)].Modificar = false;
            Mensaje();
            Accion<AccionEstadoDarDeBaja>(ventana);
            Assert.Equal(Texto("SinPermisoAcciones"), Mensajes.Single());
            Assert.True(BD().PAC_Personas.Single().Activo);
        }
    }
}
