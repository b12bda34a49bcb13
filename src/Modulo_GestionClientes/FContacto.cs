/*
 * Edits one client contact: personal data goes through _DatosPersonales, bound to the contact's
 * PAC_Persona, and the relation type goes through _GCRelacion, bound to the contact itself. Set
 * OrigenDatos and DC before the form loads, because Load reads both. Load writes the data into the
 * controls, and after that Validar and LeerDatosDeControles check the edits and copy them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using BD;
using PAComun;

namespace Modulo_GestionClientes
{
    public partial class FContacto : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        CLI_Cliente_Contacto _ClienteContacto;
        PGNucleo.GestorClase.OrigenDatos_Objeto _OrigenDatosRelacion;
        List<PAC_Pai> _ListaPaises;
        BD.BDDataContext _DC;
        List<PAC_TipoDocumento> _ListaTipoDocumento;
        List<CLI_TipoRelacionContacto> _ListaRelaciones;

        #region Propiedades
        public CLI_Cliente_Contacto OrigenDatos
        {
            get
            {
                return _ClienteContacto;
            }
            set
            {
                _ClienteContacto = value;
                // This wrapper is what _GCRelacion binds to in Load, so replacing the contact
                // after Load leaves the controls bound to the old one.
                _OrigenDatosRelacion = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(CLI_Cliente_Contacto), value);
            }
        }

        public List<PAC_Pai> ListaPaises
        {
            set { _ListaPaises = value; }
        }

        public BD.BDDataContext DC
        {
            set { _DC = value; }
        }

        public List<PAC_TipoDocumento> ListaTipoDocumento
        {
            set { _ListaTipoDocumento = value; }
        }
        #endregion

        public FContacto()
        {
        	InitializeComponent();
        }

		public bool Validar()
		{
            if (!_DatosPersonales.Validar())
                return false;

			// A repeated name rejects the contact outright. Otherwise a contact with neither a
			// document nor a document type passes. One with either is checked for a duplicate
			// document, and -1 is passed when the type is missing.
			if (!this._ClienteContacto.PAC_Persona.ExisteNombre(this._DC))
				if (string.IsNullOrEmpty(this._ClienteContacto.PAC_Persona.Documento) && !this._ClienteContacto.PAC_Persona.IDTipoDocumento.HasValue)
					return true;
				else
					if (!ValidarDocumentacion.ExisteDocumento(this._DC, this._ClienteContacto.PAC_Persona.Documento, this._ClienteContacto.PAC_Persona.IDTipoDocumento ?? -1, this._ClienteContacto.PAC_Persona))
						return true;
					else
					{
						PGMessageBox.Avisar(Properties.Resources.ApartadoCliente_ErrorDocumentoRepetido);
						return false;
					}
			else
			{
				PGMessageBox.Avisar(Properties.Resources.ApartadoCliente_ErrorNombreClienteRepetido);
				return false;
			}
		}

		public void LeerDatosDeControles()
		{
            _DatosPersonales.LeerDatosDeControles();
            _GCRelacion.LeerDatosDeControles();

            this._ClienteContacto.CLI_TipoRelacionContacto = null;
            // FirstOrDefault leaves the relation null when no loaded type has the chosen ID. Load
            // fills _ListaRelaciones, so this must run after the form has loaded.
            this._ClienteContacto.CLI_TipoRelacionContacto = (from x in _ListaRelaciones where x.ID == (int)_GCRelacion["IDTipoRelacionContacto"].Valor select x).FirstOrDefault();
		}

		private void FContacto_Load(object sender, EventArgs e)
		{
            _DatosPersonales.OrigenDatos = _ClienteContacto.PAC_Persona;
            _DatosPersonales.DC = _DC;
            // The document stays optional, which matches Validar accepting a person with no
            // document and no type.
            _DatosPersonales.DocumentoObligatorio = false;
            _DatosPersonales.EscribirDatosEnControles();

            _ListaRelaciones = _DC.CLI_TipoRelacionContactos.ToList();
            (_GCRelacion["IDTipoRelacionContacto"] as PGNucleo.GestorClase.CampoCombo).SetDataSource(_ListaRelaciones, "Nombre", "ID");
            _GCRelacion.OrigenDatos = _OrigenDatosRelacion;
            _GCRelacion.EscribirDatosEnControles();

            // The combo value is set again after the generic write, but only when the contact
            // already has a relation type.
            if (_ClienteContacto.CLI_TipoRelacionContacto != null)
                _GCRelacion["IDTipoRelacionContacto"].Valor = _ClienteContacto.IDTipoRelacionContacto;
		}
    }
}
