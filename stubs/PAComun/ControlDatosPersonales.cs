// Stand-in for the LannoNix.NET common library (PAComun): the control that edits a person's personal data.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;

namespace PAComun.Controles
{
    public class ControlDatosPersonales : UserControl
    {
        #region Atributos
        private readonly GestorClase _Gestor = new GestorClase { BackColor = Color.Transparent };
        private readonly GestorClase.CampoCombo _TipoDocumento = new GestorClase.CampoCombo { Nombre = "IDTipoDocumento", Etiqueta = "Tipo de documento", EnOrigenDatos = true };
        private readonly GestorClase.CampoTexto _Documento = new GestorClase.CampoTexto("Documento", "Documento", "", true);
        private readonly GestorClase.CampoTexto _PIN = new GestorClase.CampoTexto("PIN", "PIN", "", false) { Visible = false };
        private PAC_Persona _OrigenDatos;
        private bool _DocumentoObligatorio, _MostrarPIN;
        #endregion

        public ControlDatosPersonales()
        {
            BackColor = Color.Transparent;
            AutoScroll = true;
            _Gestor.BeginInit();
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Nombre", "Nombre", "", true) { Obligatorio = true });
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Primer apellido", "Apellido1", "", true) { Obligatorio = true });
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Segundo apellido", "Apellido2", "", true));
            _Gestor.Configuracion.Add(_TipoDocumento);
            _Gestor.Configuracion.Add(_Documento);
            _Gestor.Configuracion.Add(_PIN);
            _Gestor.Configuracion.Add(new GestorClase.CampoSaltoColumna());
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Teléfono fijo", "TelefonoFijo", "", true));
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Teléfono móvil", "TelefonoMovil", "", true));
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Teléfono del trabajo", "TelefonoTrabajo", "", true));
            _Gestor.Configuracion.Add(new GestorClase.CampoTexto("Teléfono adicional", "TelefonoAdicional", "", true));
            _Gestor.EndInit();
            Controls.Add(_Gestor);
            Size = _Gestor.Size;
        }

        #region Propiedades
        public BDDataContext DC { get; set; }

        // La persona que se edita
        public PAC_Persona OrigenDatos
        {
            get { return _OrigenDatos; }
            set { _OrigenDatos = value; _Gestor.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PAC_Persona), value); }
        }

        public bool DocumentoObligatorio
        {
            get { return _DocumentoObligatorio; }
            set { _DocumentoObligatorio = _TipoDocumento.Obligatorio = _Documento.Obligatorio = value; }
        }

        public bool MostrarPIN
        {
            get { return _MostrarPIN; }
            set
            {
                if (value == _MostrarPIN)
                    return;
                _MostrarPIN = _PIN.EnOrigenDatos = _PIN.Visible = value;
                Size = _Gestor.Size;
            }
        }

        public bool SoloLectura
        {
            get { return _Gestor.SoloLectura; }
            set { _Gestor.SoloLectura = value; }
        }
        #endregion

        #region Métodos
        public void EscribirDatosEnControles()
        {
            // Los tipos de documento, con una opción vacía cuando el documento no es obligatorio
            List<ParCombo> tipos = DC == null ? new List<ParCombo>() : DC.PAC_TipoDocumentos.OrderBy(x => x.Nombre).ToList().Select(x => new ParCombo(x.Nombre, x.ID)).ToList();
            if (!DocumentoObligatorio)
                tipos.Insert(0, new ParCombo("", null));
            _TipoDocumento.SetDataSource(tipos, "Texto", "Valor");
            foreach (GestorClase.Campo campo in _Gestor.Configuracion)
                campo.Error = null;
            if (_OrigenDatos == null)
                return;
            _Gestor.EscribirDatosEnControles();
            // Una persona nueva con documento obligatorio empieza con el primer tipo
            if (_OrigenDatos.IDTipoDocumento == null && _OrigenDatos.ID == 0 && DocumentoObligatorio)
                _TipoDocumento.Valor = tipos.Select(x => x.Valor).FirstOrDefault();
        }

        // Pasa a la persona sólo los valores cambiados: una persona sin cambios no queda modificada
        public void LeerDatosDeControles()
        {
            if (_OrigenDatos != null && !SoloLectura)
                _Gestor.LeerDatosDeControles();
        }

        // Nombre y primer apellido, y el documento cuando DocumentoObligatorio; los errores se muestran en los campos
        public bool Validar()
        {
            return _Gestor.ValidarCampos();
        }
        #endregion
    }
}
