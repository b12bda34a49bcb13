// Stand-in for the LannoNix.NET common library (PAComun): the clients' phone agendas (CLI_TelefonoAgenda).
using System.Collections.Generic;
using System.Linq;
using BD;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica;

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica
{
    // Una entrada: sólo estas propiedades públicas simples (las ventanas hacen un campo por cada una). Una entrada y su
    // copia son la misma (==) si tienen la misma fila: la de la BD o la preparada para insertarse.
    public class PATelefonoAgenda
    {
        internal CLI_TelefonoAgenda Fila;

        public int ID { get { return Fila == null ? 0 : Fila.ID; } }
        public string Telefono { get; set; }
        public string Nombre { get; set; }
        public string Alias { get; set; }
        public bool Visible { get; set; }
        public bool Favorito { get; set; }

        public PATelefonoAgenda Copiar()
        {
            return (PATelefonoAgenda)MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            PATelefonoAgenda otro = obj as PATelefonoAgenda;
            return ReferenceEquals(this, otro) || (otro != null && Fila != null && Fila == otro.Fila);
        }
        public override int GetHashCode() { return Fila == null ? base.GetHashCode() : Fila.GetHashCode(); }
        public static bool operator ==(PATelefonoAgenda a, PATelefonoAgenda b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(PATelefonoAgenda a, PATelefonoAgenda b) { return !(a == b); }
    }

    // Un teléfono de una persona de contacto del cliente
    public class PATelefonoAgendaContacto : PATelefonoAgenda
    {
        public enum TipoTelefono { Fijo, Movil, Trabajo, Adicional }

        internal int IDPersona;
        internal TipoTelefono Tipo;

        public PATelefonoAgendaContacto(string telefono, string nombre, int idPersona, TipoTelefono tipo)
        {
            Telefono = telefono;
            Nombre = nombre;
            IDPersona = idPersona;
            Tipo = tipo;
            Visible = true;
        }

        // "Ana López (Móvil)"
        public static string GetNombreCompuesto(string nombre, TipoTelefono tipo)
        {
            return nombre + " (" + new[] { "Fijo", "Móvil", "Trabajo", "Adicional" }[(int)tipo] + ")";
        }
    }

    // Un teléfono del centro (PAC_TelefonoCentro)
    public class PATelefonoAgendaCentro : PATelefonoAgenda
    {
    }
}

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda
{
    public class PAAgenda
    {
        protected readonly List<PATelefonoAgenda> _ListaTelefonos = new List<PATelefonoAgenda>();
        // Quitadas y aún sin preparar su borrado
        protected readonly List<PATelefonoAgenda> _Eliminados = new List<PATelefonoAgenda>();

        public List<PATelefonoAgenda> ListaTelefonos { get { return _ListaTelefonos; } }

        public void NuevoTelefonoEnAgenda(PATelefonoAgenda telefono)
        {
            _ListaTelefonos.Add(telefono);
        }

        public void EliminarTelefonoDeAgenda(PATelefonoAgenda telefono)
        {
            int i = _ListaTelefonos.IndexOf(telefono);
            if (i >= 0)
            {
                _Eliminados.Add(_ListaTelefonos[i]);
                _ListaTelefonos.RemoveAt(i);
            }
        }

        // La entrada guardada con ese ID toma esos datos; una del centro conserva su alias
        public void ActualizarTelefonoEnAgenda(bool esDelCentro, int id, string telefono, string nombre, bool visible, bool favorito, string alias)
        {
            PATelefonoAgenda t = _ListaTelefonos.FirstOrDefault(x => id != 0 && x.ID == id);
            if (t == null)
                return;
            t.Telefono = telefono;
            t.Nombre = nombre;
            t.Visible = visible;
            t.Favorito = favorito;
            if (!(t is PATelefonoAgendaCentro))
                t.Alias = alias;
        }
    }

    // La agenda de un cliente. Los métodos que reciben dc sólo preparan los cambios: los guarda el SubmitChanges de quien llama.
    public class PAAgendaCliente : PAAgenda
    {
        private CLI_Cliente _Cliente;

        // Las entradas guardadas de la agenda del cliente (ninguna si el cliente no está guardado)
        public static PAAgendaCliente DeBD(BDDataContext dc, CLI_Cliente cliente)
        {
            PAAgendaCliente agenda = new PAAgendaCliente { _Cliente = cliente };
            int id = cliente == null ? 0 : cliente.IDPersona;
            foreach (CLI_TelefonoAgenda f in dc.CLI_TelefonoAgendas.Where(x => id != 0 && x.IDCliente == id).OrderBy(x => x.ID).ToList())
            {
                PATelefonoAgenda t = f.IDTelefonoCentro != null ? new PATelefonoAgendaCentro()
                    : f.IDPersonaContacto != null ? new PATelefonoAgendaContacto(null, null, f.IDPersonaContacto.Value, (PATelefonoAgendaContacto.TipoTelefono)(f.TipoTelefono ?? 0))
                    : new PATelefonoAgenda();
                t.Fila = f;
                t.Telefono = f.Telefono;
                t.Nombre = f.Nombre;
                t.Alias = f.Alias;
                t.Visible = f.Visible;
                t.Favorito = f.Favorito;
                agenda._ListaTelefonos.Add(t);
            }
            return agenda;
        }

        // Las entradas de esa persona en esta agenda
        public List<PATelefonoAgendaContacto> GetListaTelefonosContacto(PAC_Persona persona)
        {
            return _ListaTelefonos.OfType<PATelefonoAgendaContacto>().Where(x => x.IDPersona == persona.ID).ToList();
        }

        // Las filas (guardadas y por insertar) de la agenda de un cliente para una persona de contacto o, sin ella, un teléfono del centro
        private static List<CLI_TelefonoAgenda> Filas(BDDataContext dc, CLI_Cliente cliente, PAC_Persona persona, int? idCentro)
        {
            int idCliente = cliente.IDPersona, idPersona = persona == null ? 0 : persona.ID;
            List<CLI_TelefonoAgenda> filas = dc.GetChangeSet().Inserts.OfType<CLI_TelefonoAgenda>().Where(x => (x.CLI_Cliente == cliente || (idCliente != 0 && x.IDCliente == idCliente))
                && (persona == null ? x.IDTelefonoCentro == idCentro : x.PAC_Persona == persona || (idPersona != 0 && x.IDPersonaContacto == idPersona))).ToList();
            if (idCliente != 0 && (persona == null || idPersona != 0))
                filas.AddRange(dc.CLI_TelefonoAgendas.Where(x => x.IDCliente == idCliente && (persona == null ? x.IDTelefonoCentro == idCentro : x.IDPersonaContacto == idPersona)));
            return filas.Distinct().ToList();
        }

        private static CLI_TelefonoAgenda NuevaFila(BDDataContext dc, CLI_Cliente cliente)
        {
            CLI_TelefonoAgenda fila = new CLI_TelefonoAgenda { Visible = true };
            fila.CLI_Cliente = cliente;
            dc.CLI_TelefonoAgendas.InsertOnSubmit(fila);
            return fila;
        }

        // Una entrada por teléfono del centro para este cliente (nuevo), visible y no favorita
        public static void CargarTelefonosCentroEnAgendaCliente(BDDataContext dc, CLI_Cliente cliente)
        {
            foreach (PAC_TelefonoCentro tc in dc.PAC_TelefonoCentros.OrderBy(x => x.ID).ToList().Where(x => Filas(dc, cliente, null, x.ID).Count == 0))
            {
                CLI_TelefonoAgenda fila = NuevaFila(dc, cliente);
                fila.Telefono = tc.Telefono;
                fila.Nombre = tc.Nombre;
                fila.IDTelefonoCentro = tc.ID;
            }
        }

        // Quita de la agenda del cliente de la relación los teléfonos de su persona de contacto
        public static void EliminarTelefonosContactoEnAgenda(BDDataContext dc, CLI_Cliente_Contacto cc)
        {
            if (cc.CLI_Cliente != null && cc.PAC_Persona != null)
                dc.CLI_TelefonoAgendas.DeleteAllOnSubmit(Filas(dc, cc.CLI_Cliente, cc.PAC_Persona, null));
        }

        // La agenda del cliente de la relación, al día con los teléfonos no vacíos de su persona de contacto (guardada o no)
        public static void ActualizarTelefonosContactoEnAgenda(BDDataContext dc, CLI_Cliente_Contacto cc)
        {
            PAC_Persona p = cc.PAC_Persona;
            if (cc.CLI_Cliente == null || p == null)
                return;
            List<CLI_TelefonoAgenda> filas = Filas(dc, cc.CLI_Cliente, p, null);
            string[] telefonos = { p.TelefonoFijo, p.TelefonoMovil, p.TelefonoTrabajo, p.TelefonoAdicional };
            for (int i = 0; i < telefonos.Length; i++)
            {
                CLI_TelefonoAgenda fila = filas.FirstOrDefault(x => (x.TipoTelefono ?? 0) == i);
                if (string.IsNullOrWhiteSpace(telefonos[i]))
                {
                    if (fila != null)
                        dc.CLI_TelefonoAgendas.DeleteOnSubmit(fila);
                    continue;
                }
                if (fila == null)
                {
                    fila = NuevaFila(dc, cc.CLI_Cliente);
                    fila.PAC_Persona = p;
                    fila.TipoTelefono = i;
                }
                fila.Telefono = telefonos[i].Trim();
                fila.Nombre = PATelefonoAgendaContacto.GetNombreCompuesto(p.DarNombreCompleto(), (PATelefonoAgendaContacto.TipoTelefono)i);
            }
        }

        // Prepara en dc los cambios de la agenda (nuevas, cambiadas y quitadas); llamarlo otra vez sin cambios no prepara nada más
        public void GuardarEnBD(BDDataContext dc)
        {
            if (_Cliente == null)
                return;
            foreach (PATelefonoAgenda t in _ListaTelefonos)
            {
                CLI_TelefonoAgenda f = t.Fila = t.Fila ?? NuevaFila(dc, _Cliente);
                PATelefonoAgendaContacto c = t as PATelefonoAgendaContacto;
                if (c != null && f.IDPersonaContacto == null)
                {
                    f.IDPersonaContacto = c.IDPersona;
                    f.TipoTelefono = (int)c.Tipo;
                }
                f.Telefono = t.Telefono;
                f.Nombre = t.Nombre;
                f.Alias = t.Alias;
                f.Visible = t.Visible;
                f.Favorito = t.Favorito;
            }
            dc.CLI_TelefonoAgendas.DeleteAllOnSubmit(_Eliminados.Where(x => x.Fila != null).Select(x => x.Fila));
            _Eliminados.Clear();
        }
    }
}
