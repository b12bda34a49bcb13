// Stand-in for the LannoNix.NET data model: the logic the program adds to the LINQ to SQL classes in partial classes.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BD
{
    #region Personas
    public partial class PAC_Persona
    {
        public string NombreCompleto { get { return DarNombreCompleto(); } }

        public string DarNombreCompleto()
        {
            return string.Join(" ", new[] { Nombre, Apellido1, Apellido2 }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
        }

        // Otra persona con el mismo nombre y apellidos
        public bool ExisteNombre(BDDataContext dc)
        {
            string n = Nombre ?? "", a1 = Apellido1 ?? "", a2 = Apellido2 ?? "";
            return dc.PAC_Personas.Any(x => x.ID != ID && (x.Nombre ?? "") == n && (x.Apellido1 ?? "") == a1 && (x.Apellido2 ?? "") == a2);
        }

        // Otra persona con el mismo PIN (no vacío)
        public bool ExistePIN(BDDataContext dc)
        {
            return !string.IsNullOrEmpty(PIN) && dc.PAC_Personas.Any(x => x.ID != ID && x.PIN == PIN);
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            dc.Eliminar(this);
        }
    }

    public partial class PAC_Imagen
    {
        public Image LeerImagen()
        {
            return Imagen == null || Imagen.Length == 0 ? null : Image.FromStream(new MemoryStream(Imagen));
        }
    }
    #endregion

    #region Clientes
    public partial class CLI_Cliente
    {
        // Histórico de situaciones, la más reciente primero
        public List<CLI_SituacionCliente> ListaHistoricoSituaciones
        {
            get { return CLI_SituacionClientes.OrderByDescending(x => x.Fecha).ToList(); }
        }

        public CLI_SituacionCliente SituacionActualCliente
        {
            get { return ListaHistoricoSituaciones.FirstOrDefault(); }
        }

        public void NuevaSituacion(CLI_SituacionCliente sc)
        {
            CLI_SituacionClientes.Add(sc);
        }

        public void EliminarSituacion(CLI_SituacionCliente sc, BDDataContext dc)
        {
            dc.Eliminar(sc);
            CLI_SituacionClientes.Remove(sc);
        }

        // Actividad a la que apuntan otras tablas
        public bool EstaEnUso(BDDataContext dc)
        {
            int id = IDPersona;
            return dc.REC_Recursos.Any(x => x.IDPersona == id) || dc.LAV_Prendas.Any(x => x.IDPersona == id)
                || dc.CLI_SituacionClientes.Count(x => x.IDCliente == id) > 1 || dc.CLI_Cliente_Contactos.Any(x => x.IDPersona == id);
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            int id = IDPersona;
            foreach (var s in CLI_SituacionClientes.ToList()) dc.Eliminar(s);
            foreach (var c in CLI_Cliente_Contactos.Concat(PAC_Persona.CLI_Cliente_Contactos).ToList()) dc.Eliminar(c);
            foreach (var p in PAC_Persona.LAV_Prendas.ToList()) dc.Eliminar(p);
            dc.PAC_InfoPersonalizadaValors.DeleteAllOnSubmit(from v in dc.PAC_InfoPersonalizadaValors
                                                             join c in dc.PAC_InfoPersonalizadaCampos on v.IDCampo equals c.ID
                                                             where c.Tabla == "CLI_Cliente" && v.IDElemento == id
                                                             select v);
            dc.Eliminar(this);
            PAC_Persona.EliminarDeBD(dc);
        }

        public void NuevoContacto(CLI_Cliente_Contacto cc, BDDataContext dc)
        {
            CLI_Cliente_Contactos.Add(cc);
        }

        public void EliminarContacto(CLI_Cliente_Contacto cc, BDDataContext dc)
        {
            cc.EliminarDeBD(dc);
        }
    }

    public partial class CLI_Cliente_Contacto
    {
        // Deshace la relación, guardada o no: se borra o deja de insertarse
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.Eliminar(this);
            CLI_Cliente = null;
            PAC_Persona = null;
        }
    }
    #endregion
}
