/*
 * Shows a client's situation history in a grid and lets the user edit or delete its entries. On
 * load, each situation in the current client's history list gets a grid row, and the row's Tag
 * holds the situation object so the edit and delete handlers can map the selected row back to it.
 * EntidadCliente must be set before the form loads, or the grid stays empty. Editing passes the
 * neighbouring entries' dates as bounds and redraws the row only when GestionarSituacion returns
 * true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BD;
using PGNucleo;

namespace Modulo_GestionClientes
{
    public partial class FGestionarHistoricoSituacion : KryptonForm
    {
        public Entidad_Cliente EntidadCliente
        {
            get { return _EntidadCliente; }
            set { _EntidadCliente = value; }
        }
        private Entidad_Cliente _EntidadCliente;
        public FGestionarHistoricoSituacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills a row that already exists at index fila. The composite text uses the situation
        /// type name as its title and adds motive and observations sections, each shown as empty
        /// text when its value is null.
        /// </summary>
        private void CargarFilaHistoricoSituacion(CLI_SituacionCliente situacion, int fila)
        {
            PGTextoCompuesto TEXT = new PGTextoCompuesto();
            TEXT.Titulo = situacion.CLI_TipoSituacionCliente.Nombre;
            TEXT.Descripcion = "";
            TEXT.AñadirApartado("", global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_Motivo,
                (situacion.CLI_TipoMotivoSituacionCliente == null ? "" : situacion.CLI_TipoMotivoSituacionCliente.Nombre));
            TEXT.AñadirApartado("", global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_Observaciones, (situacion.Observaciones == null ? "" : situacion.Observaciones));

            _DGVSituacion.Rows[fila].Cells["Fecha"].Value = situacion.Fecha;
            _DGVSituacion.Rows[fila].Cells["Info"].Value = TEXT;
            _DGVSituacion.Rows[fila].Tag = situacion;
        }

        private void pgControlPanelGestion1_Load(object sender, EventArgs e)
        {

        }

        private void FGestionarHistoricoSituacion_Load(object sender, EventArgs e)
        {
            if (_EntidadCliente != null)
            {
                // Rows.Add(1) returns the index of the new row, which becomes fila.
                foreach (var i in _EntidadCliente.ClienteActual.ListaHistoricoSituaciones)
                    CargarFilaHistoricoSituacion(i, _DGVSituacion.Rows.Add(1));
            }
        }

        private void _PGPanelGestion_BotonEliminarPulsado(object sender)
        {
            if (_DGVSituacion.CurrentRow == null) return;
            CLI_SituacionCliente Entrada = _DGVSituacion.CurrentRow.Tag as CLI_SituacionCliente;

            if (PGMessageBox.Preguntar(global::Modulo_GestionClientes.Properties.Resources.FGestionarHistoricoSituacion_DeseaContinuarYEliminarLaEntradaDelHistoricoDe_Etc,
                global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionGestionarHistoricoSituacion))
            {
                // The entry with the lowest nonzero ID counts as the first one and cannot be
                // deleted. Entries whose ID is 0 are skipped in this check.
                if (EntidadCliente.ClienteActual.ListaHistoricoSituaciones.Where(x => x.ID != 0).OrderBy(x => x.ID).FirstOrDefault() == Entrada)
                {
                    PGMessageBox.Avisar(global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_AccionGestionarEstadoEliminarPrimeraEntrada,
                        global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_AccionGestionarHistoricoSituacion);
                    return;
                }

                // The client's entry is removed before the grid row, because this call reads the
                // Tag from CurrentRow, which changes once the row is gone.
                _EntidadCliente.ClienteActual.EliminarSituacion(_DGVSituacion.CurrentRow.Tag as CLI_SituacionCliente, _EntidadCliente.DC);
                _DGVSituacion.Rows.RemoveAt(_DGVSituacion.CurrentRow.Index);
            }
        }

        private void _PGPanelGestion_BotonEditarPulsado(object sender)
        {
            if (_DGVSituacion.CurrentRow == null) return;
            EditarHistorico();
        }

        private void EditarHistorico()
        {
            DateTime? PosFecha = null;
            DateTime? PreFecha = null;

            CLI_SituacionCliente Entrada = _DGVSituacion.CurrentRow.Tag as CLI_SituacionCliente;
            // Neighbours follow list order: index 0 has no earlier date and the last entry has no
            // later one. For example, with three entries and index 1, PreFecha is entry 0's date
            // and PosFecha is entry 2's.
            int index = EntidadCliente.ClienteActual.ListaHistoricoSituaciones.IndexOf(Entrada);
            if (index != 0) PreFecha = EntidadCliente.ClienteActual.ListaHistoricoSituaciones[index - 1].Fecha;
            if (index < EntidadCliente.ClienteActual.ListaHistoricoSituaciones.Count - 1) PosFecha = EntidadCliente.ClienteActual.ListaHistoricoSituaciones[index + 1].Fecha;

            if (_EntidadCliente.GestionarSituacion(Entrada, PosFecha, PreFecha))
                CargarFilaHistoricoSituacion(Entrada, _DGVSituacion.CurrentRow.Index);
        }
    }
}
