// Stand-in for the LannoNix.NET common library (PAComun): data-model helpers, resource assignment and events.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda;
using PGNucleo;

namespace PAComun
{
    // Piezas de los editores de listas: un panel de gestión con Nuevo y Eliminar, y una tabla de nombres
    static class ControlesLista
    {
        internal static PGControlPanelGestion Panel()
        {
            return new PGControlPanelGestion { Dock = DockStyle.Fill, BotonEditarVisible = false, BotonSubirVisible = false, BotonBajarVisible = false, BotonExtra1Visible = false, BotonExtra2Visible = false };
        }

        internal static DataGridView Tabla(string columna)
        {
            DataGridView tabla = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, MultiSelect = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            tabla.Columns.Add("Nombre", columna);
            return tabla;
        }

        // Añade una fila y empieza a editarla
        internal static DataGridViewRow Nueva(DataGridView tabla, string nombre)
        {
            DataGridViewRow fila = tabla.Rows[tabla.Rows.Add(nombre)];
            tabla.CurrentCell = fila.Cells[0];
            tabla.BeginEdit(true);
            return fila;
        }
    }

    public static class ValidarDocumentacion
    {
        // Otra persona (no ésta) tiene ese documento, no vacío, del mismo tipo (un tipo < 0 es "sin tipo")
        public static bool ExisteDocumento(BDDataContext dc, string documento, int idTipoDocumento, PAC_Persona persona)
        {
            if (string.IsNullOrWhiteSpace(documento))
                return false;
            string doc = documento.Trim();
            int id = persona == null ? 0 : persona.ID;
            IQueryable<PAC_Persona> otras = dc.PAC_Personas.Where(x => x.ID != id && x.Documento == doc);
            return idTipoDocumento < 0 ? otras.Any(x => x.IDTipoDocumento == null) : otras.Any(x => x.IDTipoDocumento == idTipoDocumento);
        }
    }

    public static class ExtensionBD
    {
        // Las agendas de los clientes de los que esta persona es contacto, al día con sus teléfonos actuales
        public static void ActualizarAgendaDeTodosLosContactos(this PAC_Persona persona, BDDataContext dc)
        {
            foreach (CLI_Cliente_Contacto cc in persona.CLI_Cliente_Contactos.ToList())
                PAAgendaCliente.ActualizarTelefonosContactoEnAgenda(dc, cc);
        }

        // La ficha de un contacto: su nombre, la relación con el cliente, sus teléfonos y las observaciones
        public static PGTextoCompuesto CrearTextoCompuestoContacto(this PAC_Persona persona, CLI_Cliente_Contacto cc)
        {
            string relacion = cc.CLI_TipoRelacionContacto != null ? cc.CLI_TipoRelacionContacto.Nombre : null;
            if (relacion == null)
                using (BDDataContext dc = new BDDataContext())
                    relacion = dc.CLI_TipoRelacionContactos.Where(x => x.ID == cc.IDTipoRelacionContacto).Select(x => x.Nombre).FirstOrDefault();
            PGTextoCompuesto texto = new PGTextoCompuesto { Titulo = persona.DarNombreCompleto(), Descripcion = relacion ?? cc.Relacion, Tag = cc };
            string[] etiquetas = { "Teléfono fijo", "Teléfono móvil", "Teléfono del trabajo", "Teléfono adicional", "Observaciones" };
            string[] valores = { persona.TelefonoFijo, persona.TelefonoMovil, persona.TelefonoTrabajo, persona.TelefonoAdicional, cc.Observaciones };
            for (int i = 0; i < valores.Length; i++)
                if (!string.IsNullOrWhiteSpace(valores[i]))
                    texto.AñadirApartado("", etiquetas[i], valores[i]);
            return texto;
        }
    }
}

namespace PAComun.Clases.Recursos
{
    public static class AsignacionRecurso
    {
        // Asigna el recurso a la persona (null lo libera); sin forzar, no se quita a otra persona que ya lo tenga
        public static bool AsignarRecursoPersona(REC_Recurso recurso, PAC_Persona persona, bool forzar)
        {
            if (!forzar && persona != null && recurso.PAC_Persona != null && recurso.PAC_Persona != persona)
                return false;
            recurso.PAC_Persona = persona;
            return true;
        }
    }
}

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos
{
    // Las agendas de teléfonos de esos clientes han cambiado
    public class PAEvento_AgendaModificada : PGEvento
    {
        public enum TipoAgendaModificada { Cliente, Clientes }

        public TipoAgendaModificada Tipo { get; set; }
        public List<int> IDElementosModificados { get; set; }
    }

    // Los datos personales del cliente han cambiado
    public class PAEvento_CambioInformacionCliente : PGEvento
    {
        public int IDCliente { get; set; }
    }
}
