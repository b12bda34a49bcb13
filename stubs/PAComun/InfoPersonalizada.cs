// Stand-in for the LannoNix.NET common library (PAComun): custom information fields of a table and their values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;

namespace PAComun
{
    #region Datos
    // Los campos de una tabla y los valores de un elemento
    public class DatosInfoPersonalizada
    {
        internal List<PAC_InfoPersonalizadaCampo> Campos = new List<PAC_InfoPersonalizadaCampo>();
        // Valor por ID de campo: el actual y el leído de la BD
        internal Dictionary<int, string> Valores = new Dictionary<int, string>();
        private Dictionary<int, string> _ValoresBD = new Dictionary<int, string>();

        public string TablaGestionada { get; set; }

        // Los campos de la tabla y los valores del elemento (ninguno con null)
        public void LeerDatosDeBD(int? idElemento)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                Campos = dc.PAC_InfoPersonalizadaCampos.Where(x => x.Tabla == TablaGestionada).OrderBy(x => x.Posicion).ThenBy(x => x.ID).ToList();
                List<int> ids = Campos.Select(c => c.ID).ToList();
                _ValoresBD = idElemento == null ? new Dictionary<int, string>()
                    : dc.PAC_InfoPersonalizadaValors.Where(x => x.IDElemento == idElemento.Value && ids.Contains(x.IDCampo)).ToDictionary(x => x.IDCampo, x => x.Valor);
            }
            Valores = new Dictionary<int, string>(_ValoresBD);
        }

        public bool HayDatosModificados()
        {
            return Campos.Any(c => Valor(Valores, c.ID) != Valor(_ValoresBD, c.ID));
        }

        // Guarda los valores del elemento en un contexto propio; un valor vacío no se guarda
        public void GuardarDatosEnBD(int idElemento)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                List<int> ids = Campos.Select(c => c.ID).ToList();
                Dictionary<int, PAC_InfoPersonalizadaValor> filas = dc.PAC_InfoPersonalizadaValors.Where(x => x.IDElemento == idElemento && ids.Contains(x.IDCampo)).ToDictionary(x => x.IDCampo);
                foreach (int id in ids)
                {
                    string valor = Valor(Valores, id);
                    PAC_InfoPersonalizadaValor fila;
                    if (!filas.TryGetValue(id, out fila) && valor != "")
                        dc.PAC_InfoPersonalizadaValors.InsertOnSubmit(new PAC_InfoPersonalizadaValor { IDCampo = id, IDElemento = idElemento, Valor = valor });
                    else if (fila != null && valor == "")
                        dc.PAC_InfoPersonalizadaValors.DeleteOnSubmit(fila);
                    else if (fila != null)
                        fila.Valor = valor;
                }
                dc.SubmitChanges();
            }
            _ValoresBD = new Dictionary<int, string>(Valores);
        }

        internal static string Valor(Dictionary<int, string> valores, int idCampo)
        {
            string valor;
            return valores.TryGetValue(idCampo, out valor) && valor != null ? valor.Trim() : "";
        }
    }
    #endregion

    #region Control de edición
    // Un campo de texto por campo de un DatosInfoPersonalizada, en NumeroColumnas columnas, bajo una cabecera
    public class ControlInfoPersonalizada : UserControl
    {
        private readonly Label _Cabecera = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
        private readonly GestorClase _Gestor = new GestorClase { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Transparent };
        private int _NumeroColumnas = 1;

        public ControlInfoPersonalizada()
        {
            BackColor = Color.Transparent;
            Size = new Size(600, 300);
            Controls.Add(_Gestor);
            Controls.Add(_Cabecera);
            ImagenCabecera = null;
        }

        #region Propiedades
        public DatosInfoPersonalizada OrigenDatos { get; set; }
        public string TextoCabecera
        {
            get { return _Cabecera.Text; }
            set { _Cabecera.Text = value; }
        }
        public int NumeroColumnas
        {
            get { return _NumeroColumnas; }
            set { _NumeroColumnas = Math.Max(1, value); }
        }
        public bool MostrarCabecera
        {
            get { return _Cabecera.Visible; }
            set { _Cabecera.Visible = value; }
        }
        public Image ImagenCabecera
        {
            get { return _Cabecera.Image; }
            set { _Cabecera.Image = value; _Cabecera.Padding = new Padding(value == null ? 6 : value.Width + 12, 0, 0, 0); }
        }
        #endregion

        public void EscribirDatosEnControles()
        {
            List<PAC_InfoPersonalizadaCampo> campos = OrigenDatos == null ? new List<PAC_InfoPersonalizadaCampo>() : OrigenDatos.Campos;
            int porColumna = Math.Max(1, (campos.Count + NumeroColumnas - 1) / NumeroColumnas);
            _Gestor.BeginInit();
            _Gestor.Configuracion.Clear();
            for (int i = 0; i < campos.Count; i++)
            {
                if (i > 0 && i % porColumna == 0)
                    _Gestor.Configuracion.Add(new GestorClase.CampoSaltoColumna());
                _Gestor.Configuracion.Add(new GestorClase.CampoTexto(campos[i].Nombre, campos[i].ID.ToString(), "", false) { Valor = DatosInfoPersonalizada.Valor(OrigenDatos.Valores, campos[i].ID) });
            }
            _Gestor.EndInit();
        }

        public void LeerDatosDeControles()
        {
            if (OrigenDatos != null)
                foreach (PAC_InfoPersonalizadaCampo campo in OrigenDatos.Campos)
                    OrigenDatos.Valores[campo.ID] = (string)_Gestor[campo.ID.ToString()].Valor;
        }
    }
    #endregion

    #region Configuración
    // Los campos de información personalizada de una tabla: se añaden, se renombran y (PermiteEliminar) se quitan
    public class GestorInfoPersonalizada : UserControl
    {
        private readonly PGControlPanelGestion _Panel = ControlesLista.Panel();
        private readonly DataGridView _Grid = ControlesLista.Tabla("Nombre del campo");
        // Los campos (ID 0: nuevo) en la BD y en los controles, en su orden
        private List<PAC_InfoPersonalizadaCampo> _CamposBD = new List<PAC_InfoPersonalizadaCampo>(), _Campos = new List<PAC_InfoPersonalizadaCampo>();
        private bool _PermiteEliminar = true;

        public GestorInfoPersonalizada()
        {
            Size = new Size(500, 300);
            _Panel.Controls.Add(_Grid);
            Controls.Add(_Panel);
            _Panel.BotonNuevoPulsado += s => ControlesLista.Nueva(_Grid, "Nuevo campo").Tag = 0;
            _Panel.BotonEliminarPulsado += s => { if (PermiteEliminar && _Grid.CurrentRow != null) _Grid.Rows.Remove(_Grid.CurrentRow); };
        }

        #region Propiedades
        // La tabla cuyos campos se configuran (p. ej. "CLI_Cliente")
        public string NombreEntidad { get; set; }
        public bool PermiteEliminar
        {
            get { return _PermiteEliminar; }
            set { _PermiteEliminar = _Panel.BotonEliminarVisible = value; }
        }
        #endregion

        #region Métodos
        private List<PAC_InfoPersonalizadaCampo> LeerGrid()
        {
            _Grid.EndEdit();
            return _Grid.Rows.Cast<DataGridViewRow>().Select(f => new PAC_InfoPersonalizadaCampo { ID = (int)f.Tag, Nombre = ((string)f.Cells[0].Value ?? "").Trim() }).ToList();
        }

        // Carga los campos de la BD y los muestra
        public void EscribirDatosEnControles()
        {
            using (BDDataContext dc = new BDDataContext())
                _Campos = _CamposBD = dc.PAC_InfoPersonalizadaCampos.Where(x => x.Tabla == NombreEntidad).OrderBy(x => x.Posicion).ThenBy(x => x.ID).ToList();
            _Grid.Rows.Clear();
            foreach (PAC_InfoPersonalizadaCampo campo in _CamposBD)
                _Grid.Rows[_Grid.Rows.Add(campo.Nombre)].Tag = campo.ID;
        }

        public void LeerDatosDeControles()
        {
            _Campos = LeerGrid();
        }

        public bool HayDatosModificados()
        {
            return !_Campos.Select(c => c.ID + "\n" + c.Nombre).SequenceEqual(_CamposBD.Select(c => c.ID + "\n" + c.Nombre));
        }

        // Nombres no vacíos y no repetidos
        public bool Validar()
        {
            List<string> nombres = LeerGrid().Select(c => c.Nombre).ToList();
            string error = nombres.Contains("") ? "Un campo no tiene nombre."
                : nombres.GroupBy(n => n.ToUpperInvariant()).Where(g => g.Count() > 1).Select(g => "El campo \"" + g.First() + "\" está repetido.").FirstOrDefault();
            if (error != null)
                PGMessageBox.Avisar(error, "Información personalizada");
            return error == null;
        }

        // Guarda los campos en su orden; quitar un campo borra también sus valores
        public void GuardarCambios()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                List<PAC_InfoPersonalizadaCampo> filas = dc.PAC_InfoPersonalizadaCampos.Where(x => x.Tabla == NombreEntidad).ToList();
                foreach (PAC_InfoPersonalizadaCampo fila in filas.Where(f => !_Campos.Any(c => c.ID == f.ID)))
                {
                    int id = fila.ID;
                    dc.PAC_InfoPersonalizadaValors.DeleteAllOnSubmit(dc.PAC_InfoPersonalizadaValors.Where(v => v.IDCampo == id));
                    dc.PAC_InfoPersonalizadaCampos.DeleteOnSubmit(fila);
                }
                for (int i = 0; i < _Campos.Count; i++)
                {
                    PAC_InfoPersonalizadaCampo fila = filas.FirstOrDefault(f => f.ID == _Campos[i].ID);
                    if (fila == null)
                        dc.PAC_InfoPersonalizadaCampos.InsertOnSubmit(fila = new PAC_InfoPersonalizadaCampo { Tabla = NombreEntidad });
                    fila.Nombre = _Campos[i].Nombre;
                    fila.Posicion = i;
                }
                dc.SubmitChanges();
            }
            EscribirDatosEnControles();
        }
        #endregion
    }
    #endregion
}
