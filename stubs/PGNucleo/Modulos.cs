// Stand-in for the LannoNix.NET framework (PGNucleo): the plug-in types a module derives from (sections, modules,
// apartados, report views, actions), the database entity base and the events sent to the server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data.Linq;
using System.Linq;
using BD;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public abstract class PGSeccion
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
    }

    public abstract class PGModulo
    {
        public abstract int ID { get; }
        public abstract string NombreFicheroManual { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
        public abstract int IDSeccion { get; }
        public abstract bool RequiereLicencia { get; }
        protected abstract List<PGApartado> ListaApartados { get; }
        protected abstract List<PGVistaInforme> ListaVistasInforme { get; }

        // Lo que lee el programa
        public List<PGApartado> Apartados { get { return ListaApartados; } }
        public List<PGVistaInforme> VistasInforme { get { return ListaVistasInforme; } }
    }

    public class PGApartado
    {
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Imagen { get; set; }
        public int ID { get; set; }
        public Type ClaseFormulario { get; set; }
        public int Posicion { get; set; }
    }

    public class PGVistaInforme
    {
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int ID { get; set; }
        public PGConfigBuscador ConfigBuscador { get; set; }
    }

    public abstract class PGAccionApartado
    {
        public abstract int IDApartado { get; }
        public abstract string Grupo { get; }
        public abstract bool RequiereIDEntidad { get; }
        public abstract int Posicion { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract bool ModificaDatos { get; }
        public abstract void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana);

        protected PGFContenedorCliente ContenedorCliente
        {
            get { return PGFContenedorCliente.IContenedorCliente; }
        }
        protected Size TamañoImagenPorDefecto
        {
            get { return new Size(32, 32); }
        }
    }

    // Un evento que el programa manda al servidor de LannoNix
    public abstract class PGEvento
    {
        public override string ToString()
        {
            return GetType().Name + " " + string.Join(", ", GetType().GetProperties().Select(p =>
            {
                object valor = p.GetValue(this, null);
                return p.Name + "=" + (valor is IEnumerable && !(valor is string) ? string.Join(";", ((IEnumerable)valor).Cast<object>()) : valor);
            }));
        }
    }

    public class PGExcepcion_ElementoNoEncontrado : Exception
    {
        public PGExcepcion_ElementoNoEncontrado() : base("El elemento no existe en la base de datos.") { }
    }

    public class PGExcepcion_EliminarElemento : Exception
    {
        public PGExcepcion_EliminarElemento(string mensaje) : base(mensaje) { }
    }
}

namespace PGNucleo.Clases.BD
{
    // Una entidad de la base de datos que una ventana crea, carga, valida, guarda y elimina
    public abstract class PGEntidadBD : IDisposable
    {
        public BDDataContext _DC;

        public BDDataContext DC
        {
            get
            {
                if (_DC == null)
                    _DC = new BDDataContext();
                return _DC;
            }
        }

        public abstract int? ID { get; }
        public abstract PGConfigBuscador ConfiguracionBuscador { get; }
        public abstract string NombreTipo { get; }
        public abstract string NombreElemento { get; }
        public abstract void NuevoBD();
        public abstract void CargarBD(int id);
        public abstract bool HayDatosModificadosBD();
        public abstract void GuardarBD();
        public abstract bool Eliminar(int id);
        public abstract void Validar();

        public void Nuevo() { NuevoBD(); }
        public void Cargar(int id) { CargarBD(id); }
        public void Guardar() { GuardarBD(); }

        public bool HayDatosModificados()
        {
            ChangeSet cambios = DC.GetChangeSet();
            return HayDatosModificadosBD() || cambios.Inserts.Count + cambios.Updates.Count + cambios.Deletes.Count > 0;
        }

        public void Dispose()
        {
            if (_DC != null)
                _DC.Dispose();
            _DC = null;
        }
    }
}
