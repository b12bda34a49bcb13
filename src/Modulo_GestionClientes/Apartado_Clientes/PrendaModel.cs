using BD;

namespace Modulo_GestionClientes.Apartado_Clientes
{
    // Una prenda leída en FPrenda, antes de pasar a la base de datos
    public class PrendaModel
    {
        public enum Acciones { Nuevo, Editar }

        #region PROPIEDADES
        // Nuevo cuando ninguna prenda de la base de datos tiene la etiqueta
        public Acciones Accion { get; set; }
        public string Tag { get; set; }
        public int? IDTipo { get; set; }
        public int? IDColor { get; set; }
        public int? IDTalla { get; set; }
        public int? IDTemporada { get; set; }
        #endregion

        public LAV_Prenda ToPrenda()
        {
            LAV_Prenda prenda = new LAV_Prenda();
            prenda.IDTag = Tag;
            prenda.IDTipoPrenda = IDTipo.Value;
            prenda.IDColor = IDColor;
            prenda.IDTalla = IDTalla;
            prenda.IDTemporada = IDTemporada;
            return prenda;
        }
    }
}
