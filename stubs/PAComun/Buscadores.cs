// Stand-in for the LannoNix.NET common library (PAComun): the searches (report views and pickers).
using System.Linq;
using BD;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PAComun
{
    public static class Buscadores
    {
        // Los clientes
        public static PGConfigBuscador DeClientes
        {
            get
            {
                return new PGConfigBuscador
                {
                    Titulo = "Clientes",
                    Descripcion = "Los clientes del centro",
                    Consulta = dc => (from c in dc.CLI_Clientes
                                      join p in dc.PAC_Personas on c.IDPersona equals p.ID
                                      orderby p.Apellido1, p.Apellido2, p.Nombre
                                      select new { p.ID, p.Nombre, p.Apellido1, p.Apellido2, p.Documento, p.TelefonoFijo, p.TelefonoMovil, p.Activo }).ToList()
                };
            }
        }

        // Las personas que pueden ser contacto de un cliente: todas
        public static PGConfigBuscador DeContactos
        {
            get
            {
                return new PGConfigBuscador
                {
                    Titulo = "Contactos",
                    Descripcion = "Elija la persona que será contacto del cliente",
                    Consulta = dc => (from p in dc.PAC_Personas
                                      orderby p.Apellido1, p.Apellido2, p.Nombre
                                      select new { p.ID, p.Nombre, p.Apellido1, p.Apellido2, p.Documento, p.TelefonoFijo, p.TelefonoMovil, p.TelefonoTrabajo, p.TelefonoAdicional }).ToList()
                };
            }
        }

        // El histórico de situaciones de un cliente (de todos con null), lo más reciente primero; ID es el del cliente.
        // El nombre se compone tras leer: SQLite no une textos con el "+" de T-SQL
        public static PGConfigBuscador BuscadorHistoricoCliente(CLI_Cliente cliente)
        {
            int? id = cliente == null ? (int?)null : cliente.IDPersona;
            return new PGConfigBuscador
            {
                Titulo = cliente == null ? "Histórico de clientes" : "Histórico de " + cliente.PAC_Persona.DarNombreCompleto(),
                Descripcion = "Las situaciones por las que han pasado los clientes, la más reciente primero",
                Consulta = dc => (from s in dc.CLI_SituacionClientes
                                  join p in dc.PAC_Personas on s.IDCliente equals p.ID
                                  join t in dc.CLI_TipoSituacionClientes on s.IDTipoSituacionCliente equals t.ID
                                  join m in dc.CLI_TipoMotivoSituacionClientes on s.IDTipoMotivoSituacionCliente equals (int?)m.ID into motivos
                                  from m in motivos.DefaultIfEmpty()
                                  where id == null || s.IDCliente == id
                                  orderby s.Fecha descending
                                  select new { s, p, Situacion = t.Nombre, Motivo = m.Nombre }).ToList()
                                 .Select(x => new { ID = x.s.IDCliente, Cliente = x.p.DarNombreCompleto(), x.s.Fecha, x.Situacion, x.Motivo, x.s.Observaciones }).ToList()
            };
        }
    }
}
