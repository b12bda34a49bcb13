// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit / .Navigator), which no registry here serves.
// Thin subclasses of the Windows Forms controls with only the members the module uses; the style properties only
// keep their value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region Enumeraciones de estilo
    public enum PaletteBorderStyle { ButtonForm, ControlClient, ControlGroupBox, GridHeaderColumnCustom1 }
    public enum PaletteBackStyle { ControlClient, GridBackgroundCustom1, InputControlStandalone }
    public enum HeaderStyle { Primary, Custom2 }
    public enum DataGridViewStyle { List, Custom1 }
    public enum GridStyle { List, Custom1 }
    public enum ButtonStyle { Standalone, Form }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum ButtonOrientation { Auto, FixedTop }
    public enum BarItemSizing { Individual, SameWidthAndHeight }
    public enum MapKryptonPageText { None, Text }
    public enum ButtonDisplayLogic { None, Context }
    public enum ButtonDisplay { Hide, ShowEnabled }
    #endregion

    /// <summary>
    /// An empty subclass, so the window keeps the standard Windows frame instead of the caption and
    /// border that Krypton draws from its palette.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public class EstadoPanel
        {
            private readonly KryptonPanel _Panel;
            internal EstadoPanel(KryptonPanel panel) { _Panel = panel; }
            public Color Color1
            {
                get { return _Panel.BackColor; }
                set { _Panel.BackColor = value; }
            }
        }

        public KryptonPanel()
        {
            StateCommon = new EstadoPanel(this);
        }

        public EstadoPanel StateCommon { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ButtonSpecHeaderGroup : Component
    {
        public string UniqueName { get; set; }
    }

    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        public class ValoresCabecera
        {
            private readonly Label _Cabecera;
            internal ValoresCabecera(Label cabecera) { _Cabecera = cabecera; }
            public string Heading
            {
                get { return _Cabecera.Text; }
                set { _Cabecera.Text = value; }
            }
            public Image Image
            {
                get { return _Cabecera.Image; }
                set { _Cabecera.Image = value; }
            }
        }

        public class ListaButtonSpecs : List<ButtonSpecHeaderGroup>
        {
        }

        private readonly Label _Cabecera = new Label();

        public KryptonHeaderGroup()
        {
            Panel = new KryptonPanel();
            Panel.Dock = DockStyle.Fill;
            _Cabecera.Dock = DockStyle.Top;
            _Cabecera.Height = 22;
            _Cabecera.Font = new Font(Font, FontStyle.Bold);
            _Cabecera.ImageAlign = ContentAlignment.MiddleLeft;
            _Cabecera.TextAlign = ContentAlignment.MiddleLeft;
            _Cabecera.BackColor = SystemColors.ControlLight;
            Controls.Add(Panel);
            Controls.Add(_Cabecera);
            ValuesPrimary = new ValoresCabecera(_Cabecera);
            ButtonSpecs = new ListaButtonSpecs();
        }

        public KryptonPanel Panel { get; private set; }
        public ValoresCabecera ValuesPrimary { get; private set; }
        /// <summary>
        /// A plain list that nothing displays, whereas Krypton draws a button in the header for
        /// each spec added.
        /// </summary>
        public ListaButtonSpecs ButtonSpecs { get; private set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public HeaderStyle HeaderStylePrimary { get; set; }
        /// <summary>
        /// Only stored: there is a single header here, while in Krypton this shows or hides a
        /// second header at the bottom.
        /// </summary>
        public bool HeaderVisibleSecondary { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }

    public class KryptonListItem
    {
        public string ShortText { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return ShortText; }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
        public new PaletteBorderStyle BorderStyle { get; set; }
    }
}

namespace ComponentFactory.Krypton.Navigator
{
    using ComponentFactory.Krypton.Toolkit;

    public enum NavigatorMode { BarTabGroup, BarCheckButtonGroupOutside }

    // Una página no tiene controles propios: lo que se le añade es lo único que contiene.
    public class KryptonPage : Panel, ISupportInitialize
    {
        internal KryptonNavigator Navegador;

        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string UniqueName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Navegador != null)
                Navegador.Pages.Remove(this);
            base.Dispose(disposing);
        }
    }

    public class KryptonPageCollection : IEnumerable<KryptonPage>
    {
        private readonly List<KryptonPage> _Paginas = new List<KryptonPage>();
        private readonly KryptonNavigator _Navegador;

        internal KryptonPageCollection(KryptonNavigator navegador) { _Navegador = navegador; }

        public int Count { get { return _Paginas.Count; } }
        public KryptonPage this[int indice] { get { return _Paginas[indice]; } }

        public void Add(KryptonPage pagina)
        {
            _Paginas.Add(pagina);
            pagina.Navegador = _Navegador;
            _Navegador.PaginaAñadida(pagina);
        }
        public void AddRange(KryptonPage[] paginas)
        {
            foreach (KryptonPage pagina in paginas)
                Add(pagina);
        }
        public void Remove(KryptonPage pagina)
        {
            if (pagina == null || !_Paginas.Remove(pagina))
                return;
            pagina.Navegador = null;
            _Navegador.PaginaQuitada(pagina);
        }
        public void Clear()
        {
            while (_Paginas.Count > 0)
                Remove(_Paginas[0]);
        }
        public int IndexOf(KryptonPage pagina) { return _Paginas.IndexOf(pagina); }
        public IEnumerator<KryptonPage> GetEnumerator() { return _Paginas.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // Una barra de botones a la izquierda, uno por página, y la página elegida ocupando el resto.
    public class KryptonNavigator : Panel, ISupportInitialize
    {
        public class EstiloBarra
        {
            public MapKryptonPageText BarMapText { get; set; }
            public VisualOrientation BarOrientation { get; set; }
            public ButtonStyle CheckButtonStyle { get; set; }
            public Size ItemMinimumSize { get; set; }
            public ButtonOrientation ItemOrientation { get; set; }
            public BarItemSizing ItemSizing { get; set; }
        }
        public class EstiloBotones
        {
            public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
            public ButtonDisplay CloseButtonDisplay { get; set; }
            public ButtonDisplay ContextButtonDisplay { get; set; }
        }
        public class EstiloGrupo
        {
            public PaletteBackStyle GroupBackStyle { get; set; }
            public PaletteBorderStyle GroupBorderStyle { get; set; }
        }
        public class EstiloPanel
        {
            public PaletteBackStyle PanelBackStyle { get; set; }
        }

        private readonly FlowLayoutPanel _Barra = new FlowLayoutPanel();
        private readonly Panel _Contenido = new Panel();
        private readonly Dictionary<KryptonPage, RadioButton> _Botones = new Dictionary<KryptonPage, RadioButton>();
        private KryptonPage _PaginaSeleccionada;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            Bar = new EstiloBarra();
            Button = new EstiloBotones();
            Group = new EstiloGrupo();
            Panel = new EstiloPanel();
            _Barra.Dock = DockStyle.Left;
            _Barra.Width = 160;
            _Barra.FlowDirection = FlowDirection.TopDown;
            _Barra.WrapContents = false;
            _Barra.AutoScroll = true;
            _Contenido.Dock = DockStyle.Fill;
            Controls.Add(_Contenido);
            Controls.Add(_Barra);
        }

        public KryptonPageCollection Pages { get; private set; }
        public EstiloBarra Bar { get; private set; }
        public EstiloBotones Button { get; private set; }
        public EstiloGrupo Group { get; private set; }
        public EstiloPanel Panel { get; private set; }
        /// <summary>
        /// Stored only, as are the Bar, Button, Group and Panel settings. The layout is always a
        /// column of toggle buttons on the left, whereas in Krypton the mode and bar settings
        /// choose where and how the page selectors appear.
        /// </summary>
        public NavigatorMode NavigatorMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public KryptonPage SelectedPage
        {
            get { return _PaginaSeleccionada; }
            set
            {
                _PaginaSeleccionada = value;
                foreach (KryptonPage pagina in Pages)
                {
                    pagina.Visible = pagina == value;
                    _Botones[pagina].Checked = pagina == value;
                }
            }
        }

        public int SelectedIndex
        {
            get { return Pages.IndexOf(_PaginaSeleccionada); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        internal void PaginaAñadida(KryptonPage pagina)
        {
            RadioButton boton = new RadioButton();
            boton.Appearance = Appearance.Button;
            boton.Text = pagina.Text;
            boton.Size = new Size(150, 24);
            boton.Click += (s, e) => SelectedPage = pagina;
            pagina.TextChanged += (s, e) => boton.Text = pagina.Text;
            _Botones[pagina] = boton;
            _Barra.Controls.Add(boton);
            pagina.Dock = DockStyle.Fill;
            _Contenido.Controls.Add(pagina);
            if (_PaginaSeleccionada == null)
                SelectedPage = pagina;
            else
                pagina.Visible = false;
        }

        internal void PaginaQuitada(KryptonPage pagina)
        {
            RadioButton boton = _Botones[pagina];
            _Botones.Remove(pagina);
            _Barra.Controls.Remove(boton);
            boton.Dispose();
            _Contenido.Controls.Remove(pagina);
            if (_PaginaSeleccionada == pagina)
                SelectedPage = Pages.Count > 0 ? Pages[0] : null;
        }
    }
}
