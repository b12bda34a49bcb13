// Stand-in for the LannoNix.NET framework (PGNucleo): the management panel, grids, composite texts, images and small
// helpers the module's windows are built from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo.Properties
{
    // Imágenes del programa: marcadores en blanco (no hay material gráfico)
    public static class Resources
    {
        private static readonly Dictionary<string, Image> _Imagenes = new Dictionary<string, Image>();
        internal static Image Imagen(string nombre)
        {
            if (!_Imagenes.ContainsKey(nombre))
                _Imagenes[nombre] = new Bitmap(16, 16);
            return _Imagenes[nombre];
        }
        public static Image Historico { get { return Imagen("Historico"); } }
        public static Image Abrir { get { return Imagen("Abrir"); } }
    }
}

namespace PGNucleo.Controles
{
    public class PGDataGridEnPanel : DataGridView
    {
        public class EstilosGrid
        {
            public DataGridViewStyle Style { get; set; }
            public PaletteBackStyle StyleBackground { get; set; }
            public GridStyle StyleColumn { get; set; }
            public GridStyle StyleDataCells { get; set; }
            public GridStyle StyleRow { get; set; }
        }

        public PGDataGridEnPanel()
        {
            GridStyles = new EstilosGrid();
            BackgroundColor = Color.White;
        }

        public EstilosGrid GridStyles { get; private set; }
        public bool SuspenderRepintado { get; set; }
    }
}

namespace PGNucleo
{
    public enum PGTipoIcono { Editar, MostrarElemento, flecha, Aceptar, mostrar }

    public class ParCombo
    {
        public ParCombo(string texto, object valor)
        {
            Texto = texto;
            Valor = valor;
        }
        public string Texto { get; set; }
        public object Valor { get; set; }
    }

    public static class PGUtilidades
    {
        public static Bitmap GenerarBitmapDeImagen(Image imagen, Size tamaño)
        {
            return new Bitmap(imagen, tamaño);
        }
    }

    // Un texto con título, descripción y apartados "etiqueta: valor"
    public class PGTextoCompuesto
    {
        public class ParametrosPintado
        {
            public Image BolaApartado { get; set; }
            public Color ColorSombra { get; set; }
            public Color ColorTexto { get; set; }
            public bool DibujarSombra { get; set; }
            public StringFormat FormatoTexto { get; set; }
            public Font FuenteNormal { get; set; }
            public Font FuenteTitulo { get; set; }
            public int MargenX { get; set; }
            public int MargenY { get; set; }
        }

        private readonly List<string> _Apartados = new List<string>();

        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public object Tag { get; set; }

        public void AñadirApartado(string grupo, string etiqueta, string valor)
        {
            _Apartados.Add(etiqueta + ": " + valor);
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, new[] { Titulo, Descripcion }.Concat(_Apartados).Where(x => !string.IsNullOrEmpty(x)));
        }
    }

    public class PGLabelCompuesto : Label
    {
        private PGTextoCompuesto _TextoCompuesto = new PGTextoCompuesto();

        public PGTextoCompuesto TextoCompuesto
        {
            get { return _TextoCompuesto; }
            set { _TextoCompuesto = value; Text = value == null ? "" : value.ToString(); }
        }
        public PGTextoCompuesto.ParametrosPintado ParametrosTexto { get; set; }

        public override void Refresh()
        {
            Text = _TextoCompuesto == null ? "" : _TextoCompuesto.ToString();
            base.Refresh();
        }
    }

    // Columna que muestra un PGTextoCompuesto, sus partes en una línea
    public class PGDataGridViewColumn_Extra : DataGridViewColumn
    {
        private class CeldaExtra : DataGridViewTextBoxCell
        {
            public override Type ValueType { get { return typeof(object); } }
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return value == null ? "" : value.ToString().Replace(Environment.NewLine, "  ·  ");
            }
        }

        public PGDataGridViewColumn_Extra() : base(new CeldaExtra())
        {
        }
    }

    // Panel con los botones de gestión (nuevo, editar, eliminar...) sobre los controles que se le añaden
    public class PGControlPanelGestion : UserControl
    {
        public delegate void Delegate_BotonPulsado(object sender);
        public event Delegate_BotonPulsado BotonNuevoPulsado, BotonEditarPulsado, BotonEliminarPulsado, BotonSubirPulsado, BotonBajarPulsado, BotonExtra1Pulsado, BotonExtra2Pulsado;

        private readonly ToolStrip _Barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton _Nuevo, _Editar, _Eliminar, _Subir, _Bajar, _Extra1, _Extra2;
        private bool _SoloLectura;

        public PGControlPanelGestion()
        {
            _Nuevo = Boton("Nuevo", () => BotonNuevoPulsado);
            _Editar = Boton("Editar", () => BotonEditarPulsado);
            _Eliminar = Boton("Eliminar", () => BotonEliminarPulsado);
            _Subir = Boton("Subir", () => BotonSubirPulsado);
            _Bajar = Boton("Bajar", () => BotonBajarPulsado);
            _Extra1 = Boton("Abrir", () => BotonExtra1Pulsado);
            _Extra2 = Boton("Más", () => BotonExtra2Pulsado);
            Controls.Add(_Barra);
        }

        private ToolStripButton Boton(string texto, Func<Delegate_BotonPulsado> evento)
        {
            ToolStripButton boton = new ToolStripButton(texto) { Name = "Boton" + texto, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            boton.Click += (s, e) => { Delegate_BotonPulsado d = evento(); if (d != null) d(this); };
            _Barra.Items.Add(boton);
            return boton;
        }

        // Lo que se añade ocupa el espacio bajo la barra
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _Barra)
                e.Control.BringToFront();
        }

        #region Propiedades de los botones
        public bool BotonNuevoVisible { get { return _Nuevo.Available; } set { _Nuevo.Available = value; } }
        public bool BotonEditarVisible { get { return _Editar.Available; } set { _Editar.Available = value; } }
        public bool BotonEliminarVisible { get { return _Eliminar.Available; } set { _Eliminar.Available = value; } }
        public bool BotonSubirVisible { get { return _Subir.Available; } set { _Subir.Available = value; } }
        public bool BotonBajarVisible { get { return _Bajar.Available; } set { _Bajar.Available = value; } }
        public bool BotonExtra1Visible { get { return _Extra1.Available; } set { _Extra1.Available = value; } }
        public bool BotonExtra2Visible { get { return _Extra2.Available; } set { _Extra2.Available = value; } }
        public bool BotonNuevoEnabled { get { return _Nuevo.Enabled; } set { _Nuevo.Enabled = value; } }
        public bool BotonEditarEnabled { get { return _Editar.Enabled; } set { _Editar.Enabled = value; } }
        public bool BotonEliminarEnabled { get { return _Eliminar.Enabled; } set { _Eliminar.Enabled = value; } }
        public bool BotonSubirEnabled { get { return _Subir.Enabled; } set { _Subir.Enabled = value; } }
        public bool BotonBajarEnabled { get { return _Bajar.Enabled; } set { _Bajar.Enabled = value; } }
        public bool BotonExtra1Enabled { get { return _Extra1.Enabled; } set { _Extra1.Enabled = value; } }
        public bool BotonExtra2Enabled { get { return _Extra2.Enabled; } set { _Extra2.Enabled = value; } }
        public Image BotonExtra1Imagen { get { return _Extra1.Image; } set { _Extra1.Image = value; } }
        public Image BotonExtra2Imagen { get { return _Extra2.Image; } set { _Extra2.Image = value; } }
        public Image Imagen { get; set; }

        // En solo lectura no se puede crear, editar, eliminar ni mover
        public bool SoloLectura
        {
            get { return _SoloLectura; }
            set
            {
                _SoloLectura = value;
                foreach (ToolStripButton boton in new[] { _Nuevo, _Editar, _Eliminar, _Subir, _Bajar })
                    boton.Enabled = !value;
            }
        }
        #endregion
    }
}
