/*
 * Edits one client situation record through a GestorClase set up in the designer with ID,
 * IDCliente, Fecha, a situation combo, a reason combo and Observaciones. The caller sets
 * OrigenDatos, both type lists and any date bounds before the form loads. On Load the situation
 * combo is bound and the record is written into the controls. Picking a situation reloads the
 * reason combo with that situation's reasons. LeerDatosDeControles copies values back and resolves
 * the chosen types from the lists, and Validar checks Fecha against the bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using System.ComponentModel;
using PGNucleo;

namespace Modulo_GestionClientes
{
    public partial class FCambioSituacion : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Null until OrigenDatos is set, so reading OrigenDatos before that throws
        /// NullReferenceException.
        /// </summary>
        PGNucleo.GestorClase.OrigenDatos_Objeto _Objeto;
        /// <summary>
        /// A null bound means no limit on that side.
        /// </summary>
        DateTime? _FechaMinima;
        DateTime? _FechaMaxima;
        List<CLI_TipoSituacionCliente> _ListaSituaciones;
        List<CLI_TipoMotivoSituacionCliente> _ListaMotivos;

        #region Propiedades
        public CLI_SituacionCliente OrigenDatos
        {
            get
            {
                return _Objeto.Objeto as CLI_SituacionCliente;
            }
            set
            {
                // A new wrapper is made on each set, but the GestorClase only receives it in
                // EscribirDatosEnControles.
                _Objeto = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(CLI_SituacionCliente), value);
            }
        }
        public DateTime? FechaMinima
        {
            get
            {
                return _FechaMinima;
            }
            set
            {
                _FechaMinima = value;
            }
        }
        public DateTime? FechaMaxima
        {
            get
            {
                return _FechaMaxima;
            }
            set
            {
                _FechaMaxima = value;
            }
        }
        public List<CLI_TipoSituacionCliente> ListaSituaciones
        {
            get
            {
                return _ListaSituaciones;
            }
            set
            {
                _ListaSituaciones = value;
            }
        }
        public List<CLI_TipoMotivoSituacionCliente> ListaMotivos
        {
            get
            {
                return _ListaMotivos;
            }
            set
            {
                _ListaMotivos = value;
            }
        }
        #endregion

        public FCambioSituacion()
        {
        	InitializeComponent();
        }

		public void EscribirDatosEnControles()
		{
            // The data source must be assigned before writing, or the gestor writes the previous
            // record.
            _GCSituacion.OrigenDatos = _Objeto;
            _GCSituacion.EscribirDatosEnControles();
            // The combos are set by hand here; unlike the other fields, the designer does not mark
            // them EnOrigenDatos.
            if (OrigenDatos.CLI_TipoSituacionCliente != null)
            {
                // The situation is set before the reason so that, if this raises ValorCambiado,
                // the reason combo already holds that situation's list.
                _GCSituacion["IDTipoSituacionCliente"].Valor = OrigenDatos.IDTipoSituacionCliente;
                _GCSituacion["IDTipoMotivoSituacionCliente"].Valor = OrigenDatos.IDTipoMotivoSituacionCliente;
            }

		}

		public void LeerDatosDeControles()
		{
            _GCSituacion.LeerDatosDeControles();
            CLI_SituacionCliente objeto = this.OrigenDatos;

            // The navigation object is replaced only when the chosen ID differs. Example: record
            // type 2, combo 5 gives the list entry with ID 5, or null if Find finds none; an empty
            // combo leaves it null.
            if (objeto.IDTipoSituacionCliente != (int?)_GCSituacion["IDTipoSituacionCliente"].Valor)
            {
                objeto.CLI_TipoSituacionCliente = null;
                if (_GCSituacion["IDTipoSituacionCliente"].Valor != null)
                {
                    objeto.CLI_TipoSituacionCliente = ListaSituaciones.Find(x => x.ID == (int)_GCSituacion["IDTipoSituacionCliente"].Valor);
                }
            }

            // An empty reason combo clears the reason; otherwise it is replaced only when the ID
            // changed.
            if (_GCSituacion["IDTipoMotivoSituacionCliente"].Valor != null)
            {
                if (objeto.IDTipoMotivoSituacionCliente != (int)_GCSituacion["IDTipoMotivoSituacionCliente"].Valor)
                {
                    objeto.CLI_TipoMotivoSituacionCliente = null;
                    if (_GCSituacion["IDTipoMotivoSituacionCliente"].Valor != null)
                    {
                        objeto.CLI_TipoMotivoSituacionCliente = ListaMotivos.Find(x => x.ID == (int)_GCSituacion["IDTipoMotivoSituacionCliente"].Valor);
                    }
                }
            }
            else
                objeto.CLI_TipoMotivoSituacionCliente = null;
        }

        /// <summary>
        /// ValidarCampos raises ValidarCampo for the fields, which is where the Fecha bounds are
        /// applied.
        /// </summary>
        public bool Validar()
        {
            return _GCSituacion.ValidarCampos();
        }

        /// <summary>
        /// ListaSituaciones must be set before the form is shown; the reason combo is filled later
        /// by ValorCambiado.
        /// </summary>
        private void FCambioSituacion_Load(object sender, EventArgs e)
        {
            (_GCSituacion["IDTipoSituacionCliente"] as PGNucleo.GestorClase.CampoCombo).SetDataSource(ListaSituaciones, "Nombre", "ID");
            this.EscribirDatosEnControles();
        }

        private void _GCSituacion_ValorCambiado(object sender, PGNucleo.GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "IDTipoSituacionCliente")
            {
                if (campo.Valor == null)
                    return;

                // If no situation matches, First throws; a null list also fails, and either way
                // the reason combo gets an empty list.
                try
                {
                    // Takes the first situation with the selected ID, maps its reason links to
                    // reason types and sorts them by Nombre.
                    List<CLI_TipoMotivoSituacionCliente> lista = (from x in (from x in ListaSituaciones where x.ID == (int)campo.Valor select x).First().CLI_Motivo_SituacionClientes select x.CLI_TipoMotivoSituacionCliente).OrderBy(x => x.Nombre).ToList();
                    (_GCSituacion["IDTipoMotivoSituacionCliente"] as PGNucleo.GestorClase.CampoCombo).SetDataSource(lista, "Nombre", "ID");
                }
                catch
                {
                    (_GCSituacion["IDTipoMotivoSituacionCliente"] as PGNucleo.GestorClase.CampoCombo).SetDataSource(new List<CLI_TipoMotivoSituacionCliente>(), "Nombre", "ID");
                }
            }

        }

        private void _GCSituacion_ValidarCampo(object sender, PGNucleo.GestorClase.Campo campo, CancelEventArgs e)
        {
            if (campo.Nombre == "Fecha")
            {
                if (_FechaMinima != null)
                {
                    // The bounds are inclusive: a Fecha equal to FechaMinima passes, and one a
                    // second earlier is rejected.
                    if ((DateTime)campo.Valor < _FechaMinima.Value)
                    {
                        campo.Error = Properties.Resources.ApartadoCliente_FechaIncorrecta;
                        e.Cancel = true;
                        return;                        
                    }
                }
                // Both bounds share one message, and the first failure returns.
                if (_FechaMaxima != null)
                {
                    if ((DateTime)campo.Valor > _FechaMaxima.Value)
                    {
                        campo.Error = Properties.Resources.ApartadoCliente_FechaIncorrecta;
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
