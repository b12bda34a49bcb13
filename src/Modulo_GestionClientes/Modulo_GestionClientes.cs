/*
 * Describes the client-management module to the PGNucleo base PGModulo. It supplies fixed
 * identifiers, display text and an image from resources, a manual file chosen by the current
 * culture, two sections and two report views. Both list properties build new objects on every
 * read. The section and view IDs, 3001 and 3002, follow the module ID 3000.
 */
using System.Drawing;
using System.Threading;
using PAComun;
using PGNucleo;

namespace Modulo_GestionClientes
{
    public class Modulo_GestionClientes : PGModulo
    {
        /// <summary>
        /// Module identifier. The sections and the report views below each use 3001 and 3002 under
        /// it.
        /// </summary>
        public override int ID
        {
            get
            {
                return 3000;
            }
        }

        /// <summary>
        /// Picks the manual from the first two letters of the current thread's culture name. For
        /// example, fr-FR gives the French file and en-GB gives the English one. Any other prefix,
        /// es-ES included, falls back to the Spanish file.
        /// </summary>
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

        /// <summary>
        /// Builds a fresh list on each read. Each block sets one section's name, description,
        /// image, ID, the form type to open and its position within the module.
        /// </summary>
        protected override System.Collections.Generic.List<PGApartado> ListaApartados
        {
            get
            {
                var lista = new System.Collections.Generic.List<PGApartado>();
                {
                    PGApartado apartado = new PGApartado();
                    apartado.Nombre = global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_Clientes;
                    apartado.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ApartadoCliente_DescripcionApartado;
                    apartado.Imagen = PAComun.Properties.Resources.Apartado_Cliente;
                    // Clients form is 3001 and configuration is 3002. The report views reuse these
                    // numbers in their own list.
                    apartado.ID = 3001;
                    apartado.ClaseFormulario = typeof(FEntidad_Cliente);
                    apartado.Posicion = 1;
                    lista.Add(apartado);
                }
                {
                    PGApartado apartado = new PGApartado();
                    apartado.Nombre = global::Modulo_GestionClientes.Properties.Resources.ApartadoConfigCliente_Configuración;
                    apartado.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ApartadoConfigCliente_DescripcionApartado;
                    apartado.Imagen = PAComun.Properties.Resources.Apartado_ConfiguracionGestionClientes;
                    apartado.ID = 3002;
                    apartado.ClaseFormulario = typeof(FConfiguracion);
                    apartado.Posicion = 2;
                    lista.Add(apartado);
                }
                return lista;
            }
        }

        /// <summary>
        /// Also rebuilt on each read. The first view uses the shared client search configuration.
        /// The history view's search configuration is built by calling BuscadorHistoricoCliente
        /// with a null argument.
        /// </summary>
        protected override System.Collections.Generic.List<PGVistaInforme> ListaVistasInforme
        {
            get
            {
                var lista = new System.Collections.Generic.List<PGVistaInforme>();
                {
                    PGVistaInforme vista = new PGVistaInforme();
                    vista.Nombre = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaClientes;
                    vista.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaClientesDescripcion;
                    vista.ID = 3001;
                    vista.ConfigBuscador = Entidad_Cliente.BuscadorClientes;
                    lista.Add(vista);
                }
                {
                    PGVistaInforme vista = new PGVistaInforme();
                    vista.Nombre = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaHistoricoClientes;
                    vista.Descripcion = global::Modulo_GestionClientes.Properties.Resources.ModuloCliente_VistaHistoricoClientesDescripcion;
                    vista.ID = 3002;
                    vista.ConfigBuscador = Buscadores.BuscadorHistoricoCliente(null);
                    lista.Add(vista);
                }

                return lista;
            }
        }
    }

}
