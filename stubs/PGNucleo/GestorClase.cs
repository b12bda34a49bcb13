// Stand-in for the LannoNix.NET framework (PGNucleo): GestorClase, the control that lays out one labelled editor per
// field of an object and copies values between the object and the editors.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    public enum PGFormatoFecha { Fecha, FechaHora, FechaHoraLarga }

    public class GestorClase : UserControl, ISupportInitialize
    {
        public delegate void Delegate_ValidarCampo(object sender, Campo campo, CancelEventArgs e);
        public delegate void Delegate_ValorCambiado(object sender, Campo campo, EventArgs e);
        public event Delegate_ValidarCampo ValidarCampo;
        public event Delegate_ValorCambiado ValorCambiado;

        #region Origen de datos
        public class OrigenDatos_Objeto
        {
            public OrigenDatos_Objeto() { }
            public OrigenDatos_Objeto(Type clase, object objeto)
            {
                ClaseOrigen = clase;
                Objeto = objeto;
            }
            public Type ClaseOrigen { get; set; }
            public string ClaseOrigenString
            {
                get { return ClaseOrigen == null ? null : ClaseOrigen.AssemblyQualifiedName; }
                set { ClaseOrigen = value == null ? null : Type.GetType(value); }
            }
            public object Objeto { get; set; }
        }
        #endregion

        #region Campos
        public abstract class Campo
        {
            internal GestorClase Gestor;
            internal readonly Label _Etiqueta = new Label { AutoSize = false, Width = 140, TextAlign = ContentAlignment.MiddleLeft };
            private bool _Visible = true;
            private bool _SoloLectura;
            private string _Error;

            public string Nombre { get; set; }
            public string Etiqueta
            {
                get { return _Etiqueta.Text; }
                set { _Etiqueta.Text = value; }
            }
            public string TextoAyuda { get; set; }
            public bool Obligatorio { get; set; }
            public bool EnOrigenDatos { get; set; }
            public int SeparacionVertical { get; set; }
            public object Tag { get; set; }
            public object ValorInicial { get; set; }
            public bool Visible
            {
                get { return _Visible; }
                set { _Visible = value; if (Gestor != null) Gestor.Colocar(); }
            }
            public bool SoloLectura
            {
                get { return _SoloLectura; }
                set { _SoloLectura = value; if (Editor != null) Editor.Enabled = !value; }
            }
            public string Error
            {
                get { return _Error; }
                set
                {
                    _Error = value;
                    if (Gestor != null && Editor != null)
                        Gestor._Errores.SetError(Editor, value ?? "");
                }
            }
            public abstract object Valor { get; set; }
            internal abstract Control Editor { get; }

            protected void Cambiado()
            {
                if (Gestor != null && Gestor.ValorCambiado != null)
                    Gestor.ValorCambiado(Gestor, this, EventArgs.Empty);
            }
        }

        public class CampoTexto : Campo
        {
            private readonly TextBox _Caja = new TextBox { Width = 220 };
            private int _Altura;

            public CampoTexto()
            {
                _Caja.TextChanged += (s, e) => Cambiado();
            }
            public CampoTexto(string etiqueta, string nombre, string ayuda, bool enOrigenDatos) : this()
            {
                Etiqueta = etiqueta;
                Nombre = nombre;
                TextoAyuda = ayuda;
                EnOrigenDatos = enOrigenDatos;
            }
            public int Tamano
            {
                get { return _Caja.MaxLength; }
                set { _Caja.MaxLength = value; }
            }
            public bool MultiLinea
            {
                get { return _Caja.Multiline; }
                set
                {
                    _Caja.Multiline = value;
                    _Caja.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                    if (value && _Altura > 0) _Caja.Height = _Altura;
                }
            }
            public int Altura
            {
                get { return _Altura; }
                set { _Altura = value; if (_Caja.Multiline) _Caja.Height = value; }
            }
            public override object Valor
            {
                get { return _Caja.Text; }
                set { _Caja.Text = value == null ? "" : value.ToString(); }
            }
            internal override Control Editor { get { return _Caja; } }
        }

        public class CampoNumero : Campo
        {
            private readonly TextBox _Caja = new TextBox { Width = 100 };

            public CampoNumero()
            {
                _Caja.TextChanged += (s, e) => Cambiado();
            }
            public override object Valor
            {
                get
                {
                    int numero;
                    return int.TryParse(_Caja.Text, out numero) ? (object)numero : null;
                }
                set { _Caja.Text = value == null ? "" : value.ToString(); }
            }
            internal override Control Editor { get { return _Caja; } }
        }

        public class CampoCheck : Campo
        {
            private readonly CheckBox _Check = new CheckBox { AutoSize = true };

            public CampoCheck()
            {
                _Check.CheckedChanged += (s, e) => Cambiado();
            }
            public override object Valor
            {
                get { return _Check.Checked; }
                set { _Check.Checked = value is bool && (bool)value; }
            }
            internal override Control Editor { get { return _Check; } }
        }

        public class CampoFecha : Campo
        {
            private readonly DateTimePicker _Selector = new DateTimePicker { Width = 180, Format = DateTimePickerFormat.Custom };
            private PGFormatoFecha _Formato;

            public CampoFecha()
            {
                FormatoDateTime = PGFormatoFecha.Fecha;
                _Selector.ValueChanged += (s, e) => Cambiado();
            }
            public PGFormatoFecha FormatoDateTime
            {
                get { return _Formato; }
                set
                {
                    _Formato = value;
                    _Selector.CustomFormat = value == PGFormatoFecha.Fecha ? "dd/MM/yyyy" : value == PGFormatoFecha.FechaHora ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy HH:mm:ss";
                }
            }
            public override object Valor
            {
                get { return _Selector.Value; }
                set { if (value is DateTime) _Selector.Value = (DateTime)value; }
            }
            internal override Control Editor { get { return _Selector; } }
        }

        // Un elemento de una lista: el texto que se muestra y el valor que se guarda
        private class Elemento
        {
            public string Texto;
            public object Valor;
            public override string ToString() { return Texto; }
        }

        private static object LeerMiembro(object o, string miembro)
        {
            if (o == null || string.IsNullOrEmpty(miembro))
                return o;
            PropertyInfo p = o.GetType().GetProperty(miembro);
            return p == null ? null : p.GetValue(o, null);
        }

        private static Elemento[] CrearElementos(object datos, string display, string value)
        {
            if (datos == null)
                return new Elemento[0];
            return ((IEnumerable)datos).Cast<object>().Select(o => new Elemento { Texto = Convert.ToString(LeerMiembro(o, display)), Valor = LeerMiembro(o, value) }).ToArray();
        }

        public class CampoCombo : Campo
        {
            private readonly ComboBox _Combo = new ComboBox { Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };

            public CampoCombo()
            {
                _Combo.SelectedIndexChanged += (s, e) => Cambiado();
            }
            public CampoCombo(string etiqueta, string nombre, string ayuda, object datos, string display, string value, bool enOrigenDatos) : this()
            {
                Etiqueta = etiqueta;
                Nombre = nombre;
                TextoAyuda = ayuda;
                EnOrigenDatos = enOrigenDatos;
                SetDataSource(datos, display, value);
            }
            public string DisplayMember { get; set; }
            public string ValueMember { get; set; }

            // Como un ComboBox enlazado: con datos, queda elegida la primera fila
            public void SetDataSource(object datos, string display, string value)
            {
                DisplayMember = display;
                ValueMember = value;
                _Combo.Items.Clear();
                _Combo.Items.AddRange(CrearElementos(datos, display, value));
                _Combo.SelectedIndex = _Combo.Items.Count > 0 ? 0 : -1;
            }
            public override object Valor
            {
                get { return _Combo.SelectedItem == null ? null : ((Elemento)_Combo.SelectedItem).Valor; }
                set { _Combo.SelectedIndex = _Combo.Items.Cast<Elemento>().ToList().FindIndex(x => value != null && value.Equals(x.Valor)); }
            }
            internal override Control Editor { get { return _Combo; } }
        }

        public class CampoRadioButtons : Campo
        {
            private readonly FlowLayoutPanel _Panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };

            public void SetDataSource(object datos, string display, string value)
            {
                _Panel.Controls.Clear();
                foreach (Elemento elemento in CrearElementos(datos, display, value))
                {
                    RadioButton radio = new RadioButton { AutoSize = true, Text = elemento.Texto, Tag = elemento.Valor };
                    radio.CheckedChanged += (s, e) => { if (radio.Checked) Cambiado(); };
                    _Panel.Controls.Add(radio);
                }
                if (_Panel.Controls.Count > 0)
                    ((RadioButton)_Panel.Controls[0]).Checked = true;
            }
            public override object Valor
            {
                get
                {
                    RadioButton radio = _Panel.Controls.Cast<RadioButton>().FirstOrDefault(r => r.Checked);
                    return radio == null ? null : radio.Tag;
                }
                set
                {
                    foreach (RadioButton radio in _Panel.Controls)
                        radio.Checked = value != null && value.Equals(radio.Tag);
                }
            }
            internal override Control Editor { get { return _Panel; } }
        }

        // Empieza una nueva columna de campos
        public class CampoSaltoColumna : Campo
        {
            public int? PorcentajeAncho { get; set; }
            public override object Valor
            {
                get { return null; }
                set { }
            }
            internal override Control Editor { get { return null; } }
        }

        public class ListaCampos : Collection<Campo>
        {
            private readonly GestorClase _Gestor;
            internal ListaCampos(GestorClase gestor) { _Gestor = gestor; }

            protected override void InsertItem(int index, Campo item)
            {
                item.Gestor = _Gestor;
                base.InsertItem(index, item);
                _Gestor.Colocar();
            }
            protected override void ClearItems()
            {
                foreach (Campo campo in this)
                    campo.Gestor = null;
                base.ClearItems();
                _Gestor.Colocar();
            }
        }
        #endregion

        #region Atributos
        internal readonly ErrorProvider _Errores = new ErrorProvider();
        private readonly ToolTip _Ayuda = new ToolTip();
        private readonly PictureBox _Cabecera = new PictureBox { Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
        private bool _Inicializando;
        private bool _SoloLectura;
        #endregion

        public GestorClase()
        {
            Configuracion = new ListaCampos(this);
            SeparacionVertical = 3;
            SeparacionCabecera = 13;
            _Errores.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        #region Propiedades
        public ListaCampos Configuracion { get; private set; }
        public Campo this[string nombre]
        {
            get { return Configuracion.FirstOrDefault(c => c.Nombre == nombre); }
        }
        public OrigenDatos_Objeto OrigenDatos { get; set; }
        public bool MostrarCabecera { get; set; }
        public Image ImagenCabecera
        {
            get { return _Cabecera.Image; }
            set { _Cabecera.Image = value; }
        }
        public bool MostrarColumnaChecks { get; set; }
        public int SeparacionCabecera { get; set; }
        public int SeparacionVertical { get; set; }
        public bool SoloLectura
        {
            get { return _SoloLectura; }
            set
            {
                _SoloLectura = value;
                foreach (Campo campo in Configuracion.Where(c => c.Editor != null))
                    campo.Editor.Enabled = !value && !campo.SoloLectura;
            }
        }
        #endregion

        #region Métodos
        public void BeginInit() { _Inicializando = true; }
        public void EndInit() { _Inicializando = false; Colocar(); }

        // Coloca una etiqueta y un editor por campo visible, en columnas
        internal void Colocar()
        {
            if (_Inicializando)
                return;
            SuspendLayout();
            Controls.Clear();
            int arriba = 6;
            if (MostrarCabecera && ImagenCabecera != null)
            {
                _Cabecera.Location = new Point(6, 6);
                Controls.Add(_Cabecera);
                arriba += _Cabecera.Height + SeparacionCabecera;
            }
            int x = 6, y = arriba, ancho = 0, alto = arriba;
            foreach (Campo campo in Configuracion)
            {
                if (campo is CampoSaltoColumna)
                {
                    x += ancho + 24;
                    y = arriba;
                    ancho = 0;
                    continue;
                }
                if (!campo.Visible || campo.Editor == null)
                    continue;
                campo._Etiqueta.Location = new Point(x, y + 3);
                campo.Editor.Location = new Point(x + 145, y);
                campo.Editor.Enabled = !SoloLectura && !campo.SoloLectura;
                Controls.Add(campo._Etiqueta);
                Controls.Add(campo.Editor);
                if (!string.IsNullOrEmpty(campo.TextoAyuda))
                    _Ayuda.SetToolTip(campo.Editor, campo.TextoAyuda);
                int altoCampo = Math.Max(campo.Editor.Height, campo._Etiqueta.Height);
                ancho = Math.Max(ancho, 145 + campo.Editor.Width + 20);
                y += altoCampo + SeparacionVertical + campo.SeparacionVertical;
                alto = Math.Max(alto, y);
            }
            if (Dock == DockStyle.None)
                Size = new Size(x + ancho + 6, alto + 6);
            ResumeLayout();
        }

        public void EscribirDatosEnControles()
        {
            object objeto = OrigenDatos == null ? null : OrigenDatos.Objeto;
            if (objeto == null)
                return;
            foreach (Campo campo in Configuracion.Where(c => c.EnOrigenDatos))
            {
                PropertyInfo p = Propiedad(objeto, campo.Nombre);
                if (p != null)
                    campo.Valor = p.GetValue(objeto, null);
            }
        }

        public void LeerDatosDeControles()
        {
            object objeto = OrigenDatos == null ? null : OrigenDatos.Objeto;
            if (objeto == null)
                return;
            foreach (Campo campo in Configuracion.Where(c => c.EnOrigenDatos))
            {
                PropertyInfo p = Propiedad(objeto, campo.Nombre);
                if (p == null || !p.CanWrite)
                    continue;
                object nuevo = Convertir(campo.Valor, p.PropertyType);
                object actual = p.GetValue(objeto, null);
                // Un texto vacío y uno nulo son el mismo dato: no se marca el objeto como modificado
                if (Equals(actual, nuevo) || (p.PropertyType == typeof(string) && string.IsNullOrEmpty((string)actual) && string.IsNullOrEmpty((string)nuevo)))
                    continue;
                p.SetValue(objeto, nuevo, null);
            }
        }

        public bool ValidarCampos()
        {
            bool valido = true;
            foreach (Campo campo in Configuracion.Where(c => c.Visible && c.Editor != null))
            {
                campo.Error = null;
                if (campo.Obligatorio && (campo.Valor == null || campo.Valor as string == ""))
                {
                    campo.Error = "Este campo es obligatorio";
                    valido = false;
                    continue;
                }
                CancelEventArgs e = new CancelEventArgs();
                if (ValidarCampo != null)
                    ValidarCampo(this, campo, e);
                if (e.Cancel)
                    valido = false;
            }
            return valido;
        }

        // Un campo por cada propiedad pública de tipo simple de la clase del origen, con los valores del objeto
        public void RegenerarConfiguracionDefecto()
        {
            Type clase = OrigenDatos.ClaseOrigen ?? OrigenDatos.Objeto.GetType();
            _Inicializando = true;
            Configuracion.Clear();
            foreach (PropertyInfo p in clase.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(x => x.GetIndexParameters().Length == 0))
            {
                Type tipo = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                Campo campo = tipo == typeof(string) ? new CampoTexto() : tipo == typeof(int) ? new CampoNumero()
                    : tipo == typeof(bool) ? new CampoCheck() : tipo == typeof(DateTime) ? (Campo)new CampoFecha() : null;
                if (campo == null)
                    continue;
                campo.Nombre = p.Name;
                campo.Etiqueta = p.Name;
                campo.EnOrigenDatos = true;
                campo.SoloLectura = !p.CanWrite;
                Configuracion.Add(campo);
            }
            _Inicializando = false;
            Colocar();
            EscribirDatosEnControles();
        }

        private PropertyInfo Propiedad(object objeto, string nombre)
        {
            return nombre == null ? null : (OrigenDatos.ClaseOrigen ?? objeto.GetType()).GetProperty(nombre);
        }

        private static object Convertir(object valor, Type tipo)
        {
            Type basico = Nullable.GetUnderlyingType(tipo);
            if (valor == null)
                return tipo.IsValueType && basico == null ? Activator.CreateInstance(tipo) : null;
            basico = basico ?? tipo;
            return basico.IsInstanceOfType(valor) ? valor : Convert.ChangeType(valor, basico);
        }
        #endregion
    }
}
