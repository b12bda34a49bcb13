// Stand-in for the LannoNix.NET framework (PGNucleo): the modal dialog that hosts a control, the message boxes and
// the log.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public static class PGLog
    {
        private static readonly string Fichero = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LannoNix.log");

        public static void LogError(string mensaje, Exception ex)
        {
            Escribir("ERROR " + mensaje + Environment.NewLine + ex);
        }

        public static void Escribir(string texto)
        {
            try
            {
                File.AppendAllText(Fichero, DateTime.Now.ToString("s") + " " + texto + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }

    // Ventana modal con un título, una descripción, el control que se le pasa y los botones Aceptar y Cancelar
    public class PGDialogoModal : KryptonForm
    {
        public delegate bool Delegate_General(object sender);
        // Al aceptar: si devuelve false, el diálogo sigue abierto
        public event Delegate_General OnAceptar;

        private readonly Label _Titulo = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Padding = new Padding(6, 4, 0, 0) };
        private readonly Label _Descripcion = new Label { Dock = DockStyle.Top, Height = 22, Padding = new Padding(6, 0, 0, 0) };
        private readonly Panel _Contenido = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
        private readonly FlowLayoutPanel _Botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button _Aceptar = new Button { Text = "Aceptar", Name = "Aceptar" };
        private readonly Button _Cancelar = new Button { Text = "Cancelar", Name = "Cancelar", DialogResult = DialogResult.Cancel };

        public PGDialogoModal()
        {
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            _Botones.Controls.Add(_Cancelar);
            _Botones.Controls.Add(_Aceptar);
            Controls.Add(_Contenido);
            Controls.Add(_Botones);
            Controls.Add(_Descripcion);
            Controls.Add(_Titulo);
            CancelButton = _Cancelar;
            _Aceptar.Click += (s, e) =>
            {
                if (OnAceptar == null || OnAceptar(this))
                    DialogResult = DialogResult.OK;
            };
        }

        public Control Control { get; private set; }

        public string TextoBotonAceptar
        {
            get { return _Aceptar.Text; }
            set { _Aceptar.Text = value; }
        }

        // El control puede ser un formulario: se muestra dentro, no como otra ventana
        public bool Mostrar(string titulo, string descripcion, Control control)
        {
            Control = control;
            Text = titulo;
            _Titulo.Text = titulo;
            _Descripcion.Text = descripcion;
            Form formulario = control as Form;
            if (formulario != null)
            {
                formulario.TopLevel = false;
                formulario.FormBorderStyle = FormBorderStyle.None;
            }
            control.Location = new Point(0, 0);
            _Contenido.Controls.Add(control);
            Size tamaño = control.Size;
            int ancho = Math.Max(TextRenderer.MeasureText(descripcion ?? "", _Descripcion.Font).Width + 20, Math.Max(tamaño.Width, 380));
            ClientSize = new Size(ancho, tamaño.Height + _Titulo.Height + _Descripcion.Height + _Botones.Height);
            control.Visible = true;
            // Al abrirse un diálogo modal se desactivan los demás formularios, también el que va dentro de éste
            Shown += (s, e) => control.Enabled = true;
            return ShowDialog() == DialogResult.OK;
        }
    }

    public class PGMessageBox : KryptonForm
    {
        private readonly Label _Mensaje = new Label { Location = new Point(12, 14) };
        private readonly FlowLayoutPanel _Botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };

        private PGMessageBox(string mensaje, string titulo, params string[] botones)
        {
            Text = titulo ?? "LannoNix.NET";
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            _Mensaje.Text = mensaje;
            Controls.Add(_Mensaje);
            Controls.Add(_Botones);
            for (int i = botones.Length - 1; i >= 0; i--)
            {
                Button boton = new Button { Text = botones[i], Name = botones[i], DialogResult = i == 0 ? DialogResult.OK : DialogResult.No };
                _Botones.Controls.Add(boton);
            }
            _Mensaje.Size = TextRenderer.MeasureText(mensaje, _Mensaje.Font, new Size(420, 0), TextFormatFlags.WordBreak) + new Size(4, 4);
            ClientSize = new Size(Math.Max(_Mensaje.Width + 24, 300), _Mensaje.Height + 28 + _Botones.Height);
        }

        public string Mensaje { get { return _Mensaje.Text; } }

        private static bool Mostrar(string mensaje, string titulo, params string[] botones)
        {
            using (PGMessageBox caja = new PGMessageBox(mensaje, titulo, botones))
                return caja.ShowDialog() == DialogResult.OK;
        }

        public static void Avisar(string mensaje, string titulo = null)
        {
            Mostrar(mensaje, titulo ?? "Aviso", "Aceptar");
        }

        public static void Informar(string mensaje, string titulo = null)
        {
            Mostrar(mensaje, titulo ?? "Información", "Aceptar");
        }

        public static bool Preguntar(string mensaje, string titulo = null)
        {
            return Mostrar(mensaje, titulo, "Sí", "No");
        }
    }
}
