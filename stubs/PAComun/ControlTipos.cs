// Stand-in for the LannoNix.NET common library (PAComun): the editor of a module's type lists (PAC_ListaTipo).
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Navigator;
using PGNucleo;

namespace PAComun
{
    public class ControlTipos : UserControl
    {
        #region Atributos
        private readonly PGControlPanelGestion _Panel = ControlesLista.Panel();
        private readonly KryptonNavigator _Navegador = new KryptonNavigator { Dock = DockStyle.Fill };
        private BDDataContext _DC;
        // Por lista (su nombre y la clase de su tabla): las filas y, una vez escrita, la tabla que las muestra
        private List<Tuple<string, Type, List<object>>> _Listas = new List<Tuple<string, Type, List<object>>>();
        private readonly List<DataGridView> _Grids = new List<DataGridView>();
        private readonly List<object> _Eliminadas = new List<object>();
        private bool _PermiteEliminar;
        #endregion

        public ControlTipos()
        {
            Size = new Size(600, 350);
            PermiteEliminar = false;
            _Panel.Controls.Add(_Navegador);
            Controls.Add(_Panel);
            _Panel.BotonNuevoPulsado += s => { if (Actual != null) ControlesLista.Nueva(Actual, ""); };
            _Panel.BotonEliminarPulsado += s => Eliminar();
        }

        #region Propiedades
        public int? IDModulo { get; set; }
        public bool PermiteEditarIdsSistema { get; set; }
        public bool PermiteEliminar
        {
            get { return _PermiteEliminar; }
            set { _PermiteEliminar = _Panel.BotonEliminarVisible = value; }
        }
        #endregion

        #region Métodos
        private static object Leer(object fila, string propiedad)
        {
            return fila.GetType().GetProperty(propiedad).GetValue(fila, null);
        }

        private bool EsDeSistema(object fila)
        {
            return fila != null && (int)Leer(fila, "ID") < 0 && !PermiteEditarIdsSistema;
        }

        // Otra tabla apunta a este tipo guardado (en SQL Server, su clave ajena impediría borrarlo)
        private bool EstaEnUso(object fila)
        {
            return (int)Leer(fila, "ID") != 0 && _DC.Mapping.GetTables().Any(t => t.RowType.Associations.Any(a => a.IsForeignKey && a.OtherType.Type == fila.GetType()
                && _DC.ExecuteQuery<int>("SELECT COUNT(*) FROM " + t.TableName + " WHERE " + a.ThisKey[0].MappedName + " = {0}", Leer(fila, "ID")).First() > 0));
        }

        // Las listas del módulo y sus filas, en un contexto propio
        public void LeerDatosDeBD()
        {
            if (_DC != null)
                _DC.Dispose();
            _DC = new BDDataContext();
            _Eliminadas.Clear();
            _Listas = IDModulo == null ? new List<Tuple<string, Type, List<object>>>() : _DC.PAC_ListaTipos.Where(x => x.IDModulo == IDModulo.Value).OrderBy(x => x.ID).ToList()
                .Select(x => new { x.Nombre, Clase = typeof(BDDataContext).Assembly.GetType("BD." + x.Tabla) }).Where(x => x.Clase != null)
                .Select(x => Tuple.Create(x.Nombre, x.Clase, _DC.GetTable(x.Clase).Cast<object>().ToList().OrderBy(f => (int)Leer(f, "ID")).ToList())).ToList();
        }

        // Una página por lista con una tabla de nombres
        public void EscribirDatosEnControles()
        {
            while (_Navegador.Pages.Count > 0)
                _Navegador.Pages[0].Dispose();
            _Grids.Clear();
            foreach (Tuple<string, Type, List<object>> lista in _Listas)
            {
                DataGridView grid = ControlesLista.Tabla("Nombre");
                foreach (object fila in lista.Item3)
                {
                    DataGridViewRow r = grid.Rows[grid.Rows.Add(Leer(fila, "Nombre"))];
                    r.Tag = fila;
                    r.ReadOnly = EsDeSistema(fila);
                    r.DefaultCellStyle.ForeColor = r.ReadOnly ? Color.Gray : grid.DefaultCellStyle.ForeColor;
                }
                KryptonPage pagina = new KryptonPage { Text = lista.Item1 };
                pagina.Controls.Add(grid);
                _Navegador.Pages.Add(pagina);
                _Grids.Add(grid);
            }
        }

        // La tabla de la página elegida
        private DataGridView Actual
        {
            get { return _Navegador.SelectedIndex < 0 ? null : _Grids[_Navegador.SelectedIndex]; }
        }

        private void Eliminar()
        {
            DataGridViewRow r = Actual == null ? null : Actual.CurrentRow;
            if (r == null || !PermiteEliminar)
                return;
            string aviso = EsDeSistema(r.Tag) ? "Los tipos del sistema no se pueden eliminar."
                : r.Tag != null && EstaEnUso(r.Tag) ? "No se puede eliminar \"" + Leer(r.Tag, "Nombre") + "\": está en uso." : null;
            if (aviso != null)
                PGMessageBox.Avisar(aviso, _Navegador.SelectedPage.Text);
            else
            {
                if (r.Tag != null)
                    _Eliminadas.Add(r.Tag);
                Actual.Rows.Remove(r);
            }
        }

        // Pasa las tablas al contexto: una fila nueva sin nombre no se crea, un nombre vacío no se guarda
        public void LeerDatosDeControles()
        {
            for (int i = 0; i < _Grids.Count; i++)
            {
                Type clase = _Listas[i].Item2;
                _Grids[i].EndEdit();
                foreach (DataGridViewRow r in _Grids[i].Rows)
                {
                    string nombre = ((r.Cells[0].Value as string) ?? "").Trim();
                    if (nombre == "" || EsDeSistema(r.Tag) || (r.Tag != null && (string)Leer(r.Tag, "Nombre") == nombre))
                        continue;
                    if (r.Tag == null)
                        _DC.GetTable(clase).InsertOnSubmit(r.Tag = Activator.CreateInstance(clase));
                    clase.GetProperty("Nombre").SetValue(r.Tag, nombre, null);
                }
            }
            foreach (object fila in _Eliminadas)
                _DC.GetTable(fila.GetType()).DeleteOnSubmit(fila);
            _Eliminadas.Clear();
        }

        public bool HayDatosModificados()
        {
            ChangeSet cambios = _DC == null ? null : _DC.GetChangeSet();
            return cambios != null && cambios.Inserts.Count + cambios.Updates.Count + cambios.Deletes.Count > 0;
        }

        public void GuardarDatosEnBD()
        {
            if (_DC != null)
                _DC.SubmitChanges();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _DC != null)
                _DC.Dispose();
            base.Dispose(disposing);
        }
    }
}
