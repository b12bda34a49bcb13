// Stand-in for the LannoNix.NET framework (PGNucleo): the windows the host opens for an apartado — a list of
// categories on the left, the chosen category's panel on the right, and a toolbar (save, delete, actions).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.BD;

namespace PGNucleo
{
    public class PGVentana : KryptonForm
    {
        public class PGCategoriaVentana
        {
            public PGCategoriaVentana()
            {
                Visible = true;
            }
            public string Nombre { get; set; }
            public string Descripcion { get; set; }
            public bool IncluirTituloEnDescripcion { get; set; }
            public int NumPanel { get; set; }
            public KryptonPanel Panel { get; set; }
            public bool SoloLectura { get; set; }
            public bool Visible { get; set; }
        }

        // False sólo mientras el programa crea una ventana para leer su ClaseEntidad
        public static bool InicializarComponentes = true;

        #region Paneles
        protected KryptonPanel PanelCategoria1, PanelCategoria2, PanelCategoria3, PanelCategoria4, PanelCategoria5,
            PanelCategoria6, PanelCategoria7, PanelCategoria8, PanelCategoria9, PanelCategoria10, PanelCategoria11,
            PanelCategoria12, PanelCategoria13, PanelCategoria14, PanelCategoria15, PanelCategoria16, PanelCategoria17,
            PanelCategoria18, PanelCategoria19, PanelCategoria20, _PanelFondo;
        #endregion

        private readonly FlowLayoutPanel _ListaCategorias = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 170, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.ControlLight };
        private readonly Label _Cabecera = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8, 4, 0, 0), BackColor = Color.White };
        private PGCategoriaVentana _CategoriaSeleccionada;

        public PGVentana()
        {
            Categorias = new List<PGCategoriaVentana>();
            if (!InicializarComponentes)
                return;
            Size = new Size(900, 620);
            _PanelFondo = new KryptonPanel { Dock = DockStyle.Fill };
            KryptonPanel[] paneles = new KryptonPanel[20];
            for (int i = 0; i < paneles.Length; i++)
            {
                paneles[i] = new KryptonPanel { Dock = DockStyle.Fill, Visible = false, Name = "PanelCategoria" + (i + 1) };
                _PanelFondo.Controls.Add(paneles[i]);
            }
            PanelCategoria1 = paneles[0]; PanelCategoria2 = paneles[1]; PanelCategoria3 = paneles[2]; PanelCategoria4 = paneles[3];
            PanelCategoria5 = paneles[4]; PanelCategoria6 = paneles[5]; PanelCategoria7 = paneles[6]; PanelCategoria8 = paneles[7];
            PanelCategoria9 = paneles[8]; PanelCategoria10 = paneles[9]; PanelCategoria11 = paneles[10]; PanelCategoria12 = paneles[11];
            PanelCategoria13 = paneles[12]; PanelCategoria14 = paneles[13]; PanelCategoria15 = paneles[14]; PanelCategoria16 = paneles[15];
            PanelCategoria17 = paneles[16]; PanelCategoria18 = paneles[17]; PanelCategoria19 = paneles[18]; PanelCategoria20 = paneles[19];
            BarraHerramientas = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            Controls.Add(_PanelFondo);
            Controls.Add(_Cabecera);
            Controls.Add(_ListaCategorias);
            Controls.Add(BarraHerramientas);
        }

        #region Propiedades
        public List<PGCategoriaVentana> Categorias { get; private set; }
        public PGFContenedorCliente ContenedorCliente
        {
            get { return PGFContenedorCliente.IContenedorCliente; }
        }
        public bool SoloLectura { get; set; }
        public ToolStrip BarraHerramientas { get; private set; }

        public PGCategoriaVentana CategoriaSeleccionada
        {
            get { return _CategoriaSeleccionada; }
            set
            {
                _CategoriaSeleccionada = value;
                foreach (PGCategoriaVentana categoria in Categorias.Where(c => c.Panel != null))
                    categoria.Panel.Visible = categoria == value;
                foreach (RadioButton boton in _ListaCategorias.Controls)
                    boton.Checked = boton.Tag == value;
                if (value != null)
                    _Cabecera.Text = value.Nombre + Environment.NewLine + value.Descripcion;
            }
        }
        #endregion

        // Un botón por categoría visible; se muestra la primera
        protected override void OnLoad(EventArgs e)
        {
            foreach (PGCategoriaVentana categoria in Categorias.Where(c => c.Visible))
            {
                PGCategoriaVentana c = categoria;
                RadioButton boton = new RadioButton { Appearance = Appearance.Button, Text = c.Nombre, Tag = c, Size = new Size(160, 28), TextAlign = ContentAlignment.MiddleLeft };
                boton.Click += (s, a) => CategoriaSeleccionada = c;
                _ListaCategorias.Controls.Add(boton);
            }
            if (Categorias.Count > 0)
                CategoriaSeleccionada = _CategoriaSeleccionada ?? Categorias.First(c => c.Visible);
            base.OnLoad(e);
        }

        protected ToolStripButton AñadirBoton(string texto, Action accion)
        {
            ToolStripButton boton = new ToolStripButton(texto) { Name = texto };
            boton.Click += (s, e) => accion();
            BarraHerramientas.Items.Add(boton);
            return boton;
        }
    }

    // La ventana de un apartado: lo que reciben las acciones
    public class PGVentanaCliente : PGVentana
    {
        private bool _Cerrar;

        // Al cerrar con cambios sin guardar, se pregunta
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!_Cerrar && HayCambiosSinGuardar() && !PGMessageBox.Preguntar("Hay cambios sin guardar. ¿Desea cerrar la ventana y descartarlos?", Text))
                e.Cancel = true;
        }

        protected virtual bool HayCambiosSinGuardar() { return false; }

        protected void CerrarSinPreguntar()
        {
            _Cerrar = true;
            Close();
        }
    }

    public interface PGIFormularioEntidad
    {
        Type ClaseEntidad { get; }
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
    }

    public class PGVentanaEntidad : PGVentanaCliente
    {
        public PGVentanaEntidad()
        {
            if (!InicializarComponentes)
                return;
            AñadirBoton("Guardar", OnBotonGuardar);
            AñadirBoton("Eliminar", OnBotonEliminar);
        }

        public PGEntidadBD Entidad { get; set; }
        private PGIFormularioEntidad Formulario { get { return (PGIFormularioEntidad)this; } }

        // Los datos se escriben en los controles después del manejador Load del formulario
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Formulario.EscribirDatosEnControles();
            ActualizarTitulo();
        }

        private void ActualizarTitulo()
        {
            Text = Entidad.NombreTipo + ": " + (Entidad.ID == 0 ? "(nuevo)" : Entidad.NombreElemento);
        }

        public virtual void OnBotonGuardar()
        {
            try
            {
                if (!Formulario.ValidarControles())
                    return;
                Formulario.LeerDatosDeControles();
                Entidad.Validar();
                Entidad.Guardar();
                PostGuardar();
                Formulario.EscribirDatosEnControles();
                ActualizarTitulo();
            }
            catch (Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
                PGMessageBox.Avisar(ex.Message, "No se ha guardado " + Entidad.NombreTipo);
            }
        }

        public virtual void PostGuardar()
        {
        }

        // Tras una acción que modifica datos, la entidad se lee de nuevo de la base de datos, en un contexto nuevo
        internal void Recargar()
        {
            int id = Entidad.ID.Value;
            Entidad.Dispose();
            Entidad.Cargar(id);
            Formulario.EscribirDatosEnControles();
            ActualizarTitulo();
        }

        public virtual void OnBotonEliminar()
        {
            if (Entidad.ID == null || Entidad.ID == 0 || !PGMessageBox.Preguntar("¿Desea eliminar este elemento de forma permanente?" + Environment.NewLine + Entidad.NombreTipo + ": " + Entidad.NombreElemento, Text))
                return;
            try
            {
                if (Entidad.Eliminar(Entidad.ID.Value))
                    CerrarSinPreguntar();
            }
            catch (Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
                PGMessageBox.Avisar(ex.Message, Text);
            }
        }

        protected override bool HayCambiosSinGuardar()
        {
            if (Entidad == null)
                return false;
            Formulario.LeerDatosDeControles();
            return Entidad.HayDatosModificados();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Entidad.Dispose();
        }
    }

    public interface PGIFormularioConfiguracion
    {
        void Cargar();
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
        void Validar();
        void Guardar();
        bool HayDatosModificados();
        void CargarTrasDescartarCambiosOActualizar();
    }

    public class PGVentanaConfiguracion : PGVentanaCliente
    {
        public PGVentanaConfiguracion()
        {
            if (!InicializarComponentes)
                return;
            AñadirBoton("Guardar", OnBotonGuardar);
            AñadirBoton("Descartar cambios", Recargar);
        }

        private PGIFormularioConfiguracion Formulario { get { return (PGIFormularioConfiguracion)this; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Formulario.Cargar();
            Formulario.EscribirDatosEnControles();
        }

        public virtual void OnBotonGuardar()
        {
            try
            {
                if (!Formulario.ValidarControles())
                    return;
                Formulario.LeerDatosDeControles();
                Formulario.Validar();
                Formulario.Guardar();
                Recargar();
            }
            catch (Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
                PGMessageBox.Avisar(ex.Message, "No se ha guardado la configuración");
            }
        }

        private void Recargar()
        {
            Formulario.Cargar();
            Formulario.CargarTrasDescartarCambiosOActualizar();
            Formulario.EscribirDatosEnControles();
        }

        protected override bool HayCambiosSinGuardar()
        {
            Formulario.LeerDatosDeControles();
            return Formulario.HayDatosModificados();
        }
    }
}
