/*
 * Gathers a client's new garments one read at a time. A GestorClase holds a required tag field and
 * four combos filled from the dictionary passed in. Each press of the read button validates those
 * fields and copies their values into a new PrendaModel. It then rejects a tag the client already
 * has or that was read before in this control, marks the garment Nuevo or Editar by whether any
 * LAV_Prendas row has the tag, and adds a row to the grid. Reads happen only while _Leyendo is
 * true, which starts from the constructor argument and is cleared only by DetenerLectura; callers
 * take the result from Prendas.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;

namespace Modulo_GestionClientes.Apartado_Clientes
{
    // Lectura de las prendas nuevas de un cliente. En el programa real la etiqueta de cada prenda la da un lector de
    // etiquetas; aquí hace de lector la etiqueta escrita en su campo al pulsar "Leer prenda".
    public class FPrenda : UserControl
    {
        #region ATRIBUTOS
        private readonly BDDataContext _DC;
        /// <summary>
        /// Option lists keyed by the int value of a Propiedades_Prenda; AñadirCombo and Texto both
        /// index it directly, so a missing key throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<int, List<ParCombo>> _Combos;
        private readonly List<PrendaModel> _Prendas = new List<PrendaModel>();
        private readonly GestorClase _GCPrenda = new GestorClase();
        private readonly Button _BotonLeer = new Button();
        private readonly DataGridView _GridPrendas = new DataGridView();
        private bool _Leyendo;
        #endregion

        public FPrenda(BDDataContext dc, Dictionary<int, List<ParCombo>> combos, bool iniciarLectura)
        {
            _DC = dc;
            _Combos = combos;
            _Leyendo = iniciarLectura;
            ListaCodigos = new List<string>();

            GestorClase.CampoTexto etiqueta = new GestorClase.CampoTexto("Etiqueta", "Tag", "La etiqueta que lee el lector", true);
            etiqueta.Obligatorio = true;
            _GCPrenda.Configuracion.Add(etiqueta);
            AñadirCombo("Tipo", "IDTipo", FEntidad_Cliente.Propiedades_Prenda.Tipo, true);
            AñadirCombo("Color", "IDColor", FEntidad_Cliente.Propiedades_Prenda.Color, false);
            AñadirCombo("Talla", "IDTalla", FEntidad_Cliente.Propiedades_Prenda.Talla, false);
            AñadirCombo("Temporada", "IDTemporada", FEntidad_Cliente.Propiedades_Prenda.Temporada, false);

            _BotonLeer.Text = "Leer prenda";
            _BotonLeer.Name = "LeerPrenda";
            _BotonLeer.Size = new Size(120, 26);
            _BotonLeer.Location = new Point(151, _GCPrenda.Bottom + 4);
            _BotonLeer.Enabled = iniciarLectura;
            _BotonLeer.Click += (s, e) => LeerPrenda();

            _GridPrendas.Dock = DockStyle.Bottom;
            _GridPrendas.Height = 180;
            _GridPrendas.ReadOnly = true;
            _GridPrendas.AllowUserToAddRows = false;
            _GridPrendas.RowHeadersVisible = false;
            _GridPrendas.BackgroundColor = Color.White;
            _GridPrendas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string columna in new[] { "Etiqueta", "Tipo", "Color", "Talla", "Temporada" })
                _GridPrendas.Columns.Add(columna, columna);

            BackColor = Color.White;
            // Control height is the button's bottom plus an 8-pixel gap plus the 180-pixel grid
            // docked below; with the button ending at 100 that gives 288.
            Size = new Size(460, _BotonLeer.Bottom + 8 + _GridPrendas.Height);
            Controls.Add(_GCPrenda);
            Controls.Add(_BotonLeer);
            Controls.Add(_GridPrendas);
        }

        #region PROPIEDADES
        // Etiquetas que ya tiene el cliente: no se aceptan otra vez
        public List<string> ListaCodigos { get; set; }
        public IEnumerable<PrendaModel> Prendas
        {
            get { return _Prendas; }
        }
        #endregion

        #region METODOS
        private void AñadirCombo(string etiqueta, string nombre, FEntidad_Cliente.Propiedades_Prenda propiedad, bool obligatorio)
        {
            IEnumerable<ParCombo> datos = _Combos[(int)propiedad];
            // Optional properties get a first entry with empty text and null value, so a
            // three-colour list becomes four with the blank at the top; the type combo gets no
            // blank and is required.
            if (!obligatorio)
                datos = new[] { new ParCombo("", null) }.Concat(datos);
            GestorClase.CampoCombo combo = new GestorClase.CampoCombo(etiqueta, nombre, "", datos.ToList(), "Texto", "Valor", true);
            combo.Obligatorio = obligatorio;
            _GCPrenda.Configuracion.Add(combo);
        }

        private string Texto(FEntidad_Cliente.Propiedades_Prenda propiedad, int? id)
        {
            // A null id never matches, so a blank optional choice shows as empty text; otherwise
            // the first option whose Valor equals the id gives the text.
            ParCombo par = _Combos[(int)propiedad].FirstOrDefault(x => id != null && id.Equals(x.Valor));
            return par == null ? "" : par.Texto;
        }

        private void LeerPrenda()
        {
            if (!_Leyendo || !_GCPrenda.ValidarCampos())
                return;
            PrendaModel prenda = new PrendaModel();
            // A new object is bound on every read so the one already stored in _Prendas is not
            // overwritten.
            _GCPrenda.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PrendaModel), prenda);
            _GCPrenda.LeerDatosDeControles();
            // Trimmed before the checks, so " A1 " and "A1" count as the same tag; the comparison
            // is otherwise exact and case-sensitive.
            prenda.Tag = prenda.Tag.Trim();
            if (ListaCodigos.Contains(prenda.Tag) || _Prendas.Any(x => x.Tag == prenda.Tag))
            {
                PGMessageBox.Avisar("La etiqueta " + prenda.Tag + " ya es de una prenda de este cliente.", "Nueva prenda");
                return;
            }
            // Looks at every row of LAV_Prendas, not only this client's.
            prenda.Accion = _DC.LAV_Prendas.Any(x => x.IDTag == prenda.Tag) ? PrendaModel.Acciones.Editar : PrendaModel.Acciones.Nuevo;
            _Prendas.Add(prenda);
            _GridPrendas.Rows.Add(prenda.Tag, Texto(FEntidad_Cliente.Propiedades_Prenda.Tipo, prenda.IDTipo), Texto(FEntidad_Cliente.Propiedades_Prenda.Color, prenda.IDColor),
                Texto(FEntidad_Cliente.Propiedades_Prenda.Talla, prenda.IDTalla), Texto(FEntidad_Cliente.Propiedades_Prenda.Temporada, prenda.IDTemporada));
            // Only the tag is cleared; the combos keep their values for the next garment.
            _GCPrenda["Tag"].Valor = "";
        }

        // El lector deja de leer etiquetas
        public void DetenerLectura()
        {
            // LeerPrenda checks this flag; disabling the button alone would only stop clicks.
            _Leyendo = false;
            _BotonLeer.Enabled = false;
        }
        #endregion
    }
}
