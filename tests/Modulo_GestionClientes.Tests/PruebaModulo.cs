using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BD;
using PGNucleo;
using Xunit;

// Windows Forms de Mono falla si dos hilos crean ventanas
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Modulo_GestionClientes.Tests
{
    // Cada prueba trabaja sobre una base de datos nueva, con la ventana principal del programa y el módulo cargado.
    // Los diálogos modales se contestan como lo haría una persona: un temporizador busca el diálogo abierto,
    // rellena sus campos y pulsa su botón.
    public abstract class PruebaModulo : IDisposable
    {
        protected readonly PGFContenedorCliente Contenedor;
        protected readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// Answers are used in the order the dialogs open. Each must be queued before the action
        /// that opens its dialog.
        /// </summary>
        private readonly Queue<Action<Form>> _Respuestas = new Queue<Action<Form>>();
        private readonly List<string> _Inesperados = new List<string>();
        /// <summary>
        /// A dialog that gets no answer for more than 75 ticks of 40 ms (about 3 s) is recorded as
        /// unexpected and cancelled.
        /// </summary>
        private readonly Timer _Reloj = new Timer { Interval = 40 };
        private int _Espera;

        protected PruebaModulo()
        {
            // Each test gets its own database file, named with a new GUID.
            BDDataContext.CadenaConexion = "Data Source=" + Path.Combine(Path.GetTempPath(), "prueba_" + Guid.NewGuid().ToString("N") + ".db");
            Contenedor = new PGFContenedorCliente(typeof(global::Modulo_GestionClientes.Modulo_GestionClientes).Assembly);
            Contenedor.Show();
            _Reloj.Tick += (s, e) => Responder();
            _Reloj.Start();
        }

        public void Dispose()
        {
            _Reloj.Stop();
            // OpenForms changes as forms are disposed, so it is copied first.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // los finalizadores de esta prueba (SQLite, GDI+) se ejecutan ahora y no a la vez que la siguiente
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // These checks run after cleanup. A leftover answer means a dialog that was expected
            // never opened.
            Assert.Empty(_Inesperados);
            Assert.Empty(_Respuestas);
        }

        #region Diálogos
        private void Responder()
        {
            // Takes the most recently opened modal that is still visible and unanswered. A
            // DialogResult other than None means it is already closing.
            Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
            if (dialogo == null)
                return;
            if (_Respuestas.Count > 0)
            {
                _Espera = 0;
                // Mono no repite el tic de un reloj ocupado: otro reloj contesta los diálogos que se abran dentro
                using (Timer anidado = new Timer { Interval = 40 })
                {
                    anidado.Tick += (s, e) => Responder();
                    anidado.Start();
                    // The nested timer stays alive only while this answer runs, then it is
                    // disposed.
                    _Respuestas.Dequeue()(dialogo);
                }
            }
            else if (++_Espera > 75)
            {
                // For a message the text is recorded, otherwise the dialog's title.
                _Inesperados.Add(dialogo.GetType().Name + ": " + ((dialogo as PGMessageBox) != null ? ((PGMessageBox)dialogo).Mensaje : dialogo.Text));
                dialogo.DialogResult = DialogResult.Cancel;
            }
        }

        // El próximo diálogo que se abra es un T y se contesta así
        protected void Contestar<T>(Action<T> respuesta) where T : Form
        {
            _Respuestas.Enqueue(f =>
            {
                try
                {
                    // A dialog of the wrong type fails this cast. It is then recorded and
                    // cancelled, and the test fails in Dispose instead of hanging.
                    respuesta((T)f);
                }
                catch (Exception ex)
                {
                    _Inesperados.Add("Respuesta a " + f.GetType().Name + " (" + f.Text + "): " + ex);
                    f.DialogResult = DialogResult.Cancel;
                }
            });
        }

        // Un mensaje: se guarda su texto y se pulsa el botón (Aceptar, Sí o No)
        protected void Mensaje(string boton = "Aceptar")
        {
            Contestar<PGMessageBox>(m => { Mensajes.Add(m.Mensaje); Pulsar(m, boton); });
        }

        protected void Dialogo(Action<PGDialogoModal> rellenar, string boton = "Aceptar")
        {
            Contestar<PGDialogoModal>(d => { rellenar(d); Pulsar(d, boton); });
        }

        // En un buscador, elige la fila del elemento con ese ID (o pulsa Nuevo si es null)
        protected void Elegir(int? id)
        {
            Contestar<PGVisorInformes>(v =>
            {
                DataGridView tabla = Buscar<DataGridView>(v);
                if (id != null)
                    tabla.CurrentCell = tabla.Rows.Cast<DataGridViewRow>().First(r => id.Equals(r.Tag.GetType().GetProperty("ID").GetValue(r.Tag, null))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Pulsar(v, id == null ? "Nuevo" : "Abrir");
            });
        }
        #endregion

        #region Controles
        protected static T Buscar<T>(Control raiz, string nombre = null) where T : Control
        {
            // Depth-first, parents before children. First throws if nothing matches.
            return Todos(raiz).OfType<T>().First(c => nombre == null || c.Name == nombre);
        }

        private static IEnumerable<Control> Todos(Control raiz)
        {
            foreach (Control c in raiz.Controls)
            {
                yield return c;
                foreach (Control d in Todos(c))
                    yield return d;
            }
        }

        // Un botón o un botón de una barra de herramientas, por su nombre
        protected static void Pulsar(Control raiz, string nombre)
        {
            // Plain buttons are tried first, then toolbar items. Available skips items that are
            // not shown.
            Button boton = Todos(raiz).OfType<Button>().FirstOrDefault(b => b.Name == nombre);
            if (boton != null)
                boton.PerformClick();
            else
                Todos(raiz).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == nombre && i.Available).PerformClick();
        }

        protected static void Seleccionar(DataGridView tabla, int fila)
        {
            tabla.CurrentCell = tabla.Rows[fila].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // Un botón del panel de gestión con ese nombre
        protected static void Pulsar(Control raiz, string panel, string boton)
        {
            Pulsar(Buscar<PGControlPanelGestion>(raiz, panel), boton);
        }

        // Lo que ofrece la lista desplegable número "indice"
        protected static List<string> Opciones(Control raiz, int indice)
        {
            return Todos(raiz).OfType<ComboBox>().ElementAt(indice).Items.Cast<object>().Select(x => x.ToString()).ToList();
        }

        // Un campo de un GestorClase, por su nombre
        protected static GestorClase.Campo Campo(Control raiz, string nombre)
        {
            // Takes the first GestorClase that has a field with this name.
            return Todos(raiz).OfType<GestorClase>().Select(g => g[nombre]).First(c => c != null);
        }

        protected static void Rellenar(Control raiz, params string[] nombresYValores)
        {
            // Names and values alternate. An odd count throws on the last name.
            for (int i = 0; i < nombresYValores.Length; i += 2)
                Campo(raiz, nombresYValores[i]).Valor = nombresYValores[i + 1];
        }

        protected static string Texto(string clave)
        {
            // Texts come from the module's own resources, so assertions hold in any language.
            return new ResourceManager("Modulo_GestionClientes.Properties.Resources", typeof(Entidad_Cliente).Assembly).GetString(clave);
        }
        #endregion

        #region Clientes
        protected PGApartado Apartado(int id)
        {
            return Contenedor.Sesion.Apartados.First(a => a.ID == id);
        }

        // Clientes > nuevo, con sus datos personales
        protected FEntidad_Cliente NuevoCliente(string nombre, string apellido, string documento)
        {
            // Opening clients shows a search first. "Nuevo" is queued for it beforehand.
            Elegir(null);
            FEntidad_Cliente ventana = (FEntidad_Cliente)Contenedor.AbrirApartado(Apartado(3001));
            Rellenar(ventana, "Nombre", nombre, "Apellido1", apellido, "Documento", documento);
            return ventana;
        }

        protected int CrearCliente(string nombre, string apellido, string documento)
        {
            FEntidad_Cliente ventana = NuevoCliente(nombre, apellido, documento);
            ventana.OnBotonGuardar();
            // Value throws if the save didn't give the client an ID.
            int id = ventana.Entidad.ID.Value;
            ventana.Dispose();
            return id;
        }

        protected FEntidad_Cliente AbrirCliente(int id)
        {
            return (FEntidad_Cliente)Contenedor.AbrirVentanaEntidad(typeof(Entidad_Cliente), id);
        }

        protected void Accion<T>(PGVentanaCliente ventana) where T : PGAccionApartado
        {
            // Single requires exactly one loaded action of type T.
            Contenedor.EjecutarAccion(Contenedor.Acciones.OfType<T>().Single(), ventana);
        }

        protected static BDDataContext BD()
        {
            return new BDDataContext();
        }
        #endregion
    }
}
