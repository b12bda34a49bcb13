// Stand-in for the LannoNix.NET host program's main window. It loads the plug-in assemblies it is given, lists their
// sections, modules, apartados and report views, opens the apartados' windows and runs their actions. The sign-in
// service, the licence server and the LannoNix server are not rebuilt: the session grants every permission, no
// licence can be validated (development mode, the modules' own limits in force) and events go to the log.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.BD;

namespace PGNucleo
{
    public class PGFContenedorCliente : KryptonForm
    {
        #region Sesión y licencia
        public class PGPermiso
        {
            public bool Modificar { get; set; }
            public bool Eliminar { get; set; }
        }

        public class PGSesion
        {
            public PGSesion()
            {
                Apartados = new List<PGApartado>();
                PermisoApartado = new Dictionary<PGApartado, PGPermiso>();
            }
            public List<PGApartado> Apartados { get; private set; }
            public Dictionary<PGApartado, PGPermiso> PermisoApartado { get; private set; }
        }

        public class PGLicencia
        {
            // Aquí no se puede validar ninguna licencia: siempre en modo desarrollo
            public bool ModoDesarrollo { get { return true; } }
        }
        #endregion

        public static PGFContenedorCliente IContenedorCliente { get; private set; }

        private readonly TreeView _Arbol = new TreeView { Dock = DockStyle.Left, Width = 320, HideSelection = false };
        private readonly Label _Detalle = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), BackColor = Color.White };

        public PGFContenedorCliente(params Assembly[] ensamblados)
        {
            IContenedorCliente = this;
            Text = "LannoNix.NET";
            Size = new Size(900, 600);
            Sesion = new PGSesion();
            Licencia = new PGLicencia();
            List<Type> tipos = ensamblados.SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract).ToList();
            Secciones = Instancias<PGSeccion>(tipos).OrderBy(s => s.Posicion).ToList();
            Modulos = Instancias<PGModulo>(tipos).OrderBy(m => m.Posicion).ToList();
            Acciones = Instancias<PGAccionApartado>(tipos).OrderBy(a => a.Grupo).ThenBy(a => a.Posicion).ToList();
            foreach (PGModulo modulo in Modulos)
                foreach (PGApartado apartado in modulo.Apartados)
                {
                    Sesion.Apartados.Add(apartado);
                    Sesion.PermisoApartado[apartado] = new PGPermiso { Modificar = true, Eliminar = true };
                }
            CrearArbol();
            Button abrir = new Button { Text = "Abrir", Dock = DockStyle.Bottom };
            abrir.Click += (s, e) => AbrirNodo(_Arbol.SelectedNode);
            Controls.Add(_Detalle);
            Controls.Add(abrir);
            Controls.Add(_Arbol);
        }

        #region Propiedades
        public PGSesion Sesion { get; private set; }
        public PGLicencia Licencia { get; private set; }
        public List<PGSeccion> Secciones { get; private set; }
        public List<PGModulo> Modulos { get; private set; }
        public List<PGAccionApartado> Acciones { get; private set; }
        #endregion

        private static IEnumerable<T> Instancias<T>(List<Type> tipos)
        {
            return tipos.Where(t => typeof(T).IsAssignableFrom(t)).Select(t => (T)Activator.CreateInstance(t));
        }

        #region Árbol: secciones > módulos > apartados e informes
        private void CrearArbol()
        {
            foreach (PGSeccion seccion in Secciones)
            {
                TreeNode nodoSeccion = _Arbol.Nodes.Add(seccion.Nombre);
                nodoSeccion.Tag = seccion;
                foreach (PGModulo modulo in Modulos.Where(m => m.IDSeccion == seccion.ID))
                {
                    TreeNode nodoModulo = nodoSeccion.Nodes.Add(modulo.Nombre);
                    nodoModulo.Tag = modulo;
                    foreach (PGApartado apartado in Sesion.Apartados.Where(a => modulo.Apartados.Any(x => x.ID == a.ID)).OrderBy(a => a.Posicion))
                        nodoModulo.Nodes.Add(new TreeNode(apartado.Nombre) { Tag = apartado });
                    TreeNode nodoInformes = nodoModulo.Nodes.Add("Informes");
                    foreach (PGVistaInforme vista in modulo.VistasInforme)
                        nodoInformes.Nodes.Add(new TreeNode(vista.Nombre) { Tag = vista });
                }
            }
            _Arbol.ExpandAll();
            _Arbol.AfterSelect += (s, e) => _Detalle.Text = Detalle(e.Node.Tag);
            _Arbol.NodeMouseDoubleClick += (s, e) => AbrirNodo(e.Node);
        }

        private static string Detalle(object elemento)
        {
            PGSeccion seccion = elemento as PGSeccion;
            PGModulo modulo = elemento as PGModulo;
            PGApartado apartado = elemento as PGApartado;
            PGVistaInforme vista = elemento as PGVistaInforme;
            if (seccion != null)
                return seccion.Nombre + Environment.NewLine + seccion.Descripcion;
            if (modulo != null)
                return modulo.Nombre + " (" + modulo.ID + ")" + Environment.NewLine + modulo.Descripcion + Environment.NewLine + Environment.NewLine
                    + "Manual: " + modulo.NombreFicheroManual + (modulo.RequiereLicencia ? Environment.NewLine + "Requiere licencia: modo desarrollo" : "");
            if (apartado != null)
                return apartado.Nombre + Environment.NewLine + apartado.Descripcion;
            return vista == null ? "" : vista.Nombre + Environment.NewLine + vista.Descripcion;
        }

        private void AbrirNodo(TreeNode nodo)
        {
            if (nodo != null && nodo.Tag is PGApartado)
                AbrirApartado((PGApartado)nodo.Tag);
            else if (nodo != null && nodo.Tag is PGVistaInforme)
                AbrirVistaInforme((PGVistaInforme)nodo.Tag);
        }
        #endregion

        #region Apartados y ventanas
        // La clase de entidad de un apartado de entidad; null si es de configuración
        private static Type ClaseEntidadDe(PGApartado apartado)
        {
            if (!typeof(PGIFormularioEntidad).IsAssignableFrom(apartado.ClaseFormulario))
                return null;
            PGVentana.InicializarComponentes = false;
            try
            {
                using (PGVentana ventana = (PGVentana)Activator.CreateInstance(apartado.ClaseFormulario))
                    return ((PGIFormularioEntidad)ventana).ClaseEntidad;
            }
            finally
            {
                PGVentana.InicializarComponentes = true;
            }
        }

        // Un apartado de entidad se abre eligiendo un elemento en su buscador, o uno nuevo
        public PGVentanaCliente AbrirApartado(PGApartado apartado)
        {
            Type claseEntidad = ClaseEntidadDe(apartado);
            if (claseEntidad == null)
                return Mostrar((PGVentanaCliente)Activator.CreateInstance(apartado.ClaseFormulario), apartado);
            PGConfigBuscador config;
            using (PGEntidadBD entidad = (PGEntidadBD)Activator.CreateInstance(claseEntidad))
                config = entidad.ConfiguracionBuscador;
            using (PGVisorInformes visor = Buscador(config))
            {
                visor.PermitirNuevo = true;
                if (visor.ShowDialog(this) != DialogResult.OK)
                    return null;
                return AbrirEntidad(apartado, claseEntidad, visor.NuevoPulsado ? null : visor.IDSeleccionado);
            }
        }

        private PGVentanaCliente AbrirEntidad(PGApartado apartado, Type claseEntidad, int? id)
        {
            PGEntidadBD entidad = (PGEntidadBD)Activator.CreateInstance(claseEntidad);
            try
            {
                if (id == null)
                    entidad.Nuevo();
                else
                    entidad.Cargar(id.Value);
            }
            catch (PGExcepcion_ElementoNoEncontrado ex)
            {
                entidad.Dispose();
                PGMessageBox.Avisar(ex.Message, apartado.Nombre);
                return null;
            }
            PGVentanaEntidad ventana = (PGVentanaEntidad)Activator.CreateInstance(apartado.ClaseFormulario);
            ventana.Entidad = entidad;
            return Mostrar(ventana, apartado);
        }

        private PGVentanaCliente Mostrar(PGVentanaCliente ventana, PGApartado apartado)
        {
            ventana.SoloLectura = !Sesion.PermisoApartado[apartado].Modificar;
            ToolStripDropDownButton menu = new ToolStripDropDownButton("Acciones") { Name = "Acciones" };
            foreach (IGrouping<string, PGAccionApartado> grupo in Acciones.Where(a => a.IDApartado == apartado.ID).GroupBy(a => a.Grupo))
            {
                ToolStripMenuItem menuGrupo = new ToolStripMenuItem(grupo.Key);
                foreach (PGAccionApartado accion in grupo)
                {
                    PGAccionApartado a = accion;
                    ToolStripMenuItem item = new ToolStripMenuItem(a.Nombre, a.Imagen, (s, e) => EjecutarAccion(a, ventana)) { ToolTipText = a.Descripcion, Tag = a };
                    menuGrupo.DropDownItems.Add(item);
                }
                menu.DropDownItems.Add(menuGrupo);
            }
            // Sin ID de entidad, las acciones que lo necesitan no se pueden usar
            menu.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripMenuItem item in menu.DropDownItems.Cast<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.Cast<ToolStripMenuItem>()))
                    item.Enabled = PuedeEjecutar((PGAccionApartado)item.Tag, ventana);
            };
            if (menu.DropDownItems.Count > 0)
                ventana.BarraHerramientas.Items.Add(menu);
            ventana.Show(this);
            return ventana;
        }

        private bool PuedeEjecutar(PGAccionApartado accion, PGVentanaCliente ventana)
        {
            return !accion.RequiereIDEntidad || IDEntidad(ventana) > 0;
        }

        private static int? IDEntidad(PGVentanaCliente ventana)
        {
            PGVentanaEntidad ventanaEntidad = ventana as PGVentanaEntidad;
            return ventanaEntidad == null ? null : ventanaEntidad.Entidad.ID;
        }

        public void EjecutarAccion(PGAccionApartado accion, PGVentanaCliente ventana)
        {
            if (!PuedeEjecutar(accion, ventana))
                return;
            try
            {
                accion.EjecutarAccion(IDEntidad(ventana), ventana);
                if (accion.ModificaDatos && ventana is PGVentanaEntidad)
                    ((PGVentanaEntidad)ventana).Recargar();
            }
            catch (Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
                PGMessageBox.Avisar(ex.Message, accion.Nombre);
            }
        }

        public PGVentanaCliente AbrirVentanaEntidad(Type claseEntidad, int id)
        {
            PGApartado apartado = claseEntidad == null ? null : Sesion.Apartados.FirstOrDefault(a => ClaseEntidadDe(a) == claseEntidad);
            if (apartado == null)
            {
                PGMessageBox.Avisar("No hay ningún apartado cargado que pueda abrir este elemento.");
                return null;
            }
            return AbrirEntidad(apartado, claseEntidad, id);
        }

        public Type ClaseDeEntidad(string nombreClase)
        {
            return Sesion.Apartados.Select(ClaseEntidadDe).FirstOrDefault(t => t != null && t.Name == nombreClase);
        }
        #endregion

        #region Buscadores e informes
        private PGVisorInformes Buscador(PGConfigBuscador config)
        {
            PGVisorInformes visor = new PGVisorInformes();
            visor.MostrarBuscador = true;
            visor.Titulo = config.Titulo;
            visor.Descripcion = config.Descripcion;
            visor.Seleccion = true;
            visor.CargarInforme(config, null);
            visor.EjecutarBusqueda();
            return visor;
        }

        public int? BuscarElementoModal(PGConfigBuscador config)
        {
            using (PGVisorInformes visor = Buscador(config))
                return visor.ShowDialog(this) == DialogResult.OK ? visor.IDSeleccionado : null;
        }

        public PGVisorInformes AbrirVistaInforme(PGVistaInforme vista)
        {
            PGVisorInformes visor = new PGVisorInformes();
            visor.MostrarBuscador = true;
            visor.Titulo = vista.Nombre;
            visor.Descripcion = vista.Descripcion;
            visor.CargarInforme(vista.ConfigBuscador, null);
            visor.EjecutarBusqueda();
            visor.Show(this);
            return visor;
        }
        #endregion

        #region Servidor e iconos
        // El servidor de LannoNix no está: el evento queda en el registro
        public void EnviarEventoAlServidor(PGEvento evento)
        {
            PGLog.Escribir("Evento al servidor: " + evento);
        }

        public Image CrearIconoCompuesto(Image imagen, PGTipoIcono tipo, Size tamaño)
        {
            Bitmap icono = new Bitmap(tamaño.Width, tamaño.Height);
            using (Graphics g = Graphics.FromImage(icono))
            {
                if (imagen != null)
                    g.DrawImage(imagen, 0, 0, tamaño.Width, tamaño.Height);
                Color[] colores = { Color.Orange, Color.SteelBlue, Color.Green, Color.ForestGreen, Color.Gray };
                using (Brush marca = new SolidBrush(colores[(int)tipo]))
                    g.FillEllipse(marca, tamaño.Width / 2, tamaño.Height / 2, tamaño.Width / 2 - 1, tamaño.Height / 2 - 1);
            }
            return icono;
        }
        #endregion
    }
}
