using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using PAComun;
using PGNucleo;

namespace Modulo_GestionClientes
{
    public class Modulo_GestionClientes : PGModulo
    {
        public override int ID
        {
            get
            {
                return 3000;
            }
        }

        public override string NombreFicheroManual
        {
            get
            {
                switch (Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2))
                {
                    case "fr":
                        return "Chapitre.Gestion.Clients.pdf";
                    case "en":
                        return "Chapter.Clients.Management.pdf";
                    default:
                        return "Capitulo.Gestion.de.Clientes.pdf";
                }
            }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_TituloGestionClientes;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_Descripcion;
            }
        }

        public override Image Imagen
        {
            get
            {
                return PAComun.Properties.Resources.Apartado_Cliente;
            }
        }

        public override int Posicion
        {
            get
            {
                return 2;
            }
        }

        public override int IDSeccion
        {
            get
            {
                return 1;
            }
        }

        public override bool RequiereLicencia
        {
            get
            {
                return true;
            }
        }

        protected override System.Collections.Generic.List<PGApartado> ListaApartados
        {
            get
            {
                var lista = new System.Collections.Generic.List<PGApartado>();
                {
                    PGApartado withBlock = new PGApartado();
                    withBlock.Nombre = global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_Clientes;
                    withBlock.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_DescripcionApartado;
                    withBlock.Imagen = PAComun.Properties.Resources.Apartado_Cliente;
                    withBlock.ID = 3001;
                    withBlock.ClaseFormulario = typeof(FEntidad_Cliente);
                    withBlock.Posicion = 1;
                    lista.Add(withBlock);
                }
                {
                    PGApartado withBlock = new PGApartado();
                    withBlock.Nombre = global::Modulo_GestionClientes.Properties.Resources.ApartadoConfigCliente_Configuración;
                    withBlock.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ApartadoConfigCliente_DescripcionApartado;
                    withBlock.Imagen = PAComun.Properties.Resources.Apartado_ConfiguracionGestionClientes;
                    withBlock.ID = 3002;
                    withBlock.ClaseFormulario = typeof(FConfiguracion);
                    withBlock.Posicion = 2;
                    lista.Add(withBlock);
                }
                return lista;
            }
        }

        protected override System.Collections.Generic.List<PGVistaInforme> ListaVistasInforme
        {
            get
            {
                var lista = new System.Collections.Generic.List<PGVistaInforme>();
                {
                    PGVistaInforme withBlock = new PGVistaInforme();
                    withBlock.Nombre = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaClientes;
                    withBlock.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaClientesDescripcion;
                    withBlock.ID = 3001;
                    withBlock.ConfigBuscador = Entidad_Cliente.BuscadorClientes;
                    lista.Add(withBlock);
                }
                {
                    PGVistaInforme withBlock = new PGVistaInforme();
                    withBlock.Nombre = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaHistoricoClientes;
                    withBlock.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaHistoricoClientesDescripcion;
                    withBlock.ID = 3002;
                    withBlock.ConfigBuscador = Buscadores.BuscadorHistoricoCliente(null);
                    lista.Add(withBlock);
                }

                return lista;
            }
        }
    }

}
