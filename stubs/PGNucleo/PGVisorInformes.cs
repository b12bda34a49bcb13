// Stand-in for the LannoNix.NET framework (PGNucleo): the search configuration and the report viewer, which shows
// the rows of a query on the database in a grid, with a text filter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGConfigBuscador
    {
        public PGConfigBuscador()
        {
            CampoID = "ID";
        }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        // La consulta: una fila por elemento, con sus columnas como propiedades
        public Func<BDDataContext, IEnumerable> Consulta { get; set; }
        // La columna con el ID del elemento
        public string CampoID { get; set; }
    }
}

namespace PGNucleo
{
    public class PGVisorInformes : KryptonForm
    {
        private readonly Label _Titulo = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Padding = new Padding(6, 4, 0, 0) };
        private readonly Label _Descripcion = new Label { Dock = DockStyle.Top, Height = 22, Padding = new Padding(6, 0, 0, 0) };
        private readonly TextBox _Filtro = new TextBox { Dock = DockStyle.Top, Name = "Filtro" };
        private readonly DataGridView _Tabla = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, BackgroundColor = Color.White };
        private readonly FlowLayoutPanel _Botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button _Aceptar = new Button { Text = "Abrir", Name = "Abrir", Visible = false };
        private readonly Button _Nuevo = new Button { Text = "Nuevo", Name = "Nuevo", Visible = false };
        private PGConfigBuscador _Config;
        private List<object> _Filas = new List<object>();

        public PGVisorInformes()
        {
            Size = new Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            Button cerrar = new Button { Text = "Cerrar", Name = "Cerrar", DialogResult = DialogResult.Cancel };
            _Botones.Controls.AddRange(new Control[] { cerrar, _Aceptar, _Nuevo });
            Controls.AddRange(new Control[] { _Tabla, _Botones, _Filtro, _Descripcion, _Titulo });
            CancelButton = cerrar;
            cerrar.Click += (s, e) => Close();
            _Filtro.TextChanged += (s, e) => MostrarFilas();
            _Aceptar.Click += (s, e) => Elegir();
            _Tabla.CellDoubleClick += (s, e) => { if (_Aceptar.Visible && e.RowIndex >= 0) Elegir(); };
            _Nuevo.Click += (s, e) => { NuevoPulsado = true; DialogResult = DialogResult.OK; };
        }

        #region Propiedades
        public bool MostrarBuscador
        {
            get { return _Filtro.Visible; }
            set { _Filtro.Visible = value; }
        }
        public bool PermitirCambiarDeInforme { get; set; }
        public string Titulo
        {
            get { return _Titulo.Text; }
            set { _Titulo.Text = value; Text = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion.Text; }
            set { _Descripcion.Text = value; }
        }
        // Para elegir un elemento (buscador modal): el ID de la fila elegida, o Nuevo
        internal bool Seleccion
        {
            set { _Aceptar.Visible = value; AcceptButton = value ? _Aceptar : null; }
        }
        internal bool PermitirNuevo
        {
            set { _Nuevo.Visible = value; }
        }
        internal int? IDSeleccionado { get; private set; }
        internal bool NuevoPulsado { get; private set; }
        #endregion

        public void CargarInforme(PGConfigBuscador config, string filtro)
        {
            _Config = config;
            _Filtro.Text = filtro ?? "";
        }

        public void EjecutarBusqueda()
        {
            using (BDDataContext dc = new BDDataContext())
                _Filas = _Config.Consulta(dc).Cast<object>().ToList();
            MostrarFilas();
        }

        // Las filas con alguna columna que contenga el texto del filtro
        private void MostrarFilas()
        {
            _Tabla.Rows.Clear();
            _Tabla.Columns.Clear();
            if (_Filas.Count == 0)
                return;
            PropertyInfo[] columnas = _Filas[0].GetType().GetProperties();
            foreach (PropertyInfo p in columnas)
                _Tabla.Columns[_Tabla.Columns.Add(p.Name, p.Name)].Visible = p.Name != _Config.CampoID;
            string filtro = _Filtro.Text.Trim();
            foreach (object fila in _Filas)
            {
                object[] valores = columnas.Select(p => p.GetValue(fila, null)).ToArray();
                if (filtro.Length > 0 && !valores.Any(v => v != null && v.ToString().IndexOf(filtro, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    continue;
                _Tabla.Rows[_Tabla.Rows.Add(valores)].Tag = fila;
            }
        }

        private void Elegir()
        {
            if (_Tabla.CurrentRow == null)
                return;
            IDSeleccionado = (int?)_Tabla.CurrentRow.Tag.GetType().GetProperty(_Config.CampoID).GetValue(_Tabla.CurrentRow.Tag, null);
            DialogResult = DialogResult.OK;
        }
    }
}
