// Stand-in for SQL Server: a DbConnection over Mono.Data.Sqlite (loaded by name) that turns the T-SQL emitted by LINQ to SQL into SQLite.
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BD
{
    #region Conexión
    class ConexionSqlite : DbConnection
    {
        static Type _TipoConexion;
        internal readonly DbConnection Real;

        public ConexionSqlite(string cadena)
        {
            if (_TipoConexion == null)
                _TipoConexion = Assembly.Load("Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756").GetType("Mono.Data.Sqlite.SqliteConnection", true);
            Real = (DbConnection)Activator.CreateInstance(_TipoConexion, cadena);
        }

        public override string ConnectionString { get { return Real.ConnectionString; } set { Real.ConnectionString = value; } }
        public override string Database { get { return Real.Database; } }
        public override string DataSource { get { return Real.DataSource; } }
        /// <summary>
        /// A fixed version string here, whereas a SQL Server connection reports the version of the
        /// server it is open on.
        /// </summary>
        public override string ServerVersion { get { return "10.00.0000"; } }
        public override ConnectionState State { get { return Real.State; } }
        public override void ChangeDatabase(string nombre) { Real.ChangeDatabase(nombre); }
        public override void Close() { Real.Close(); }
        public override void Open()
        {
            Real.Open();
            using (var c = Real.CreateCommand()) { c.CommandText = "PRAGMA busy_timeout = 10000"; c.ExecuteNonQuery(); }
        }
        /// <summary>
        /// The isolation level asked for is dropped and the SQLite connection's own default is
        /// used, whereas SqlConnection begins the transaction at the requested level.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel nivel) { return new TransaccionSqlite(this, Real.BeginTransaction()); }
        protected override DbCommand CreateDbCommand() { return new ComandoSqlite { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Real.Dispose(); base.Dispose(disposing); }
    }
    #endregion

    #region Transacción
    class TransaccionSqlite : DbTransaction
    {
        readonly ConexionSqlite _Conexion;
        internal readonly DbTransaction Real;
        public TransaccionSqlite(ConexionSqlite conexion, DbTransaction real) { _Conexion = conexion; Real = real; }
        protected override DbConnection DbConnection { get { return _Conexion; } }
        public override IsolationLevel IsolationLevel { get { return Real.IsolationLevel; } }
        public override void Commit() { Real.Commit(); }
        public override void Rollback() { Real.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Real.Dispose(); base.Dispose(disposing); }
    }
    #endregion

    #region Comando
    class ComandoSqlite : DbCommand
    {
        DbCommand _Real;
        ConexionSqlite _Conexion;
        TransaccionSqlite _Transaccion;

        public override string CommandText { get; set; }
        /// <summary>
        /// Kept but never passed to the SQLite command, so it limits nothing, unlike SqlCommand,
        /// where it bounds how long a command may run.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection
        {
            get { return _Conexion; }
            set { _Conexion = (ConexionSqlite)value; _Real = _Conexion.Real.CreateCommand(); }
        }
        protected override DbTransaction DbTransaction { get { return _Transaccion; } set { _Transaccion = (TransaccionSqlite)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _Real.Parameters; } }
        protected override DbParameter CreateDbParameter() { return _Real.CreateParameter(); }
        /// <summary>
        /// Cancel and Prepare do nothing here, while SqlCommand.Cancel tries to stop a running
        /// command and SqlCommand.Prepare makes a prepared version of it on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        DbCommand Preparar()
        {
            _Real.CommandText = TraducirSql(CommandText);
            _Real.Transaction = _Transaccion == null ? null : _Transaccion.Real;
            return _Real;
        }
        public override int ExecuteNonQuery() { return Preparar().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Preparar().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior comportamiento) { return new LectorSqlite(Preparar().ExecuteReader(comportamiento)); }

        // T-SQL de LINQ to SQL => SQLite: identidad, ';' entre sentencias y "SELECT TOP (n) ..." => "SELECT ... LIMIT n"
        // (en una subconsulta, el LIMIT va antes de su paréntesis de cierre)
        static readonly Regex _Top = new Regex(@"SELECT TOP \(([^)]+)\) ");
        static string TraducirSql(string sql)
        {
            sql = Regex.Replace(sql.Replace("CONVERT(Int,SCOPE_IDENTITY())", "last_insert_rowid()"), @"\r?\n\r?\n(?=SELECT)", ";\n");
            for (Match m = _Top.Match(sql); m.Success; m = _Top.Match(sql))
            {
                int fin = sql.Length, inicio = m.Index + m.Length;
                if (sql.Substring(0, m.Index).TrimEnd().EndsWith("("))
                    for (int i = inicio, nivel = 1; i < sql.Length; i++)
                        if (sql[i] == '(') nivel++;
                        else if (sql[i] == ')' && --nivel == 0) { fin = i; break; }
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(inicio, fin - inicio) + " LIMIT " + m.Groups[1].Value + sql.Substring(fin);
            }
            return sql;
        }
    }
    #endregion

    #region Lector
    // SQLite da los enteros como Int64 y el modelo los lee como Int32, también cuando LINQ to SQL guarda en una DataTable
    // las filas de una consulta abierta para lanzar otra (carga diferida dentro de un foreach)
    class LectorSqlite : DbDataReader
    {
        readonly DbDataReader _Real;
        public LectorSqlite(DbDataReader real) { _Real = real; }

        static object Entero(object valor) { return valor is long && (long)valor >= int.MinValue && (long)valor <= int.MaxValue ? (int)(long)valor : valor; }
        public override Type GetFieldType(int i) { Type tipo = _Real.GetFieldType(i); return tipo == typeof(long) ? typeof(int) : tipo; }
        public override object GetValue(int i) { return Entero(_Real.GetValue(i)); }
        public override int GetValues(object[] valores)
        {
            int n = _Real.GetValues(valores);
            for (int i = 0; i < n; i++) valores[i] = Entero(valores[i]);
            return n;
        }
        public override DataTable GetSchemaTable()
        {
            DataTable esquema = _Real.GetSchemaTable();
            foreach (DataRow fila in esquema.Rows)
                if ((Type)fila["DataType"] == typeof(long)) fila["DataType"] = typeof(int);
            return esquema;
        }
        public override int GetInt32(int i) { return Convert.ToInt32(_Real.GetValue(i)); }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string nombre] { get { return GetValue(GetOrdinal(nombre)); } }
        public override int Depth { get { return _Real.Depth; } }
        public override int FieldCount { get { return _Real.FieldCount; } }
        public override bool HasRows { get { return _Real.HasRows; } }
        public override bool IsClosed { get { return _Real.IsClosed; } }
        public override int RecordsAffected { get { return _Real.RecordsAffected; } }
        public override bool GetBoolean(int i) { return _Real.GetBoolean(i); }
        public override byte GetByte(int i) { return _Real.GetByte(i); }
        public override long GetBytes(int i, long o, byte[] b, int bo, int n) { return _Real.GetBytes(i, o, b, bo, n); }
        public override char GetChar(int i) { return _Real.GetChar(i); }
        public override long GetChars(int i, long o, char[] b, int bo, int n) { return _Real.GetChars(i, o, b, bo, n); }
        public override string GetDataTypeName(int i) { return _Real.GetDataTypeName(i); }
        public override DateTime GetDateTime(int i) { return _Real.GetDateTime(i); }
        public override decimal GetDecimal(int i) { return _Real.GetDecimal(i); }
        public override double GetDouble(int i) { return _Real.GetDouble(i); }
        public override System.Collections.IEnumerator GetEnumerator() { return _Real.GetEnumerator(); }
        public override float GetFloat(int i) { return _Real.GetFloat(i); }
        public override Guid GetGuid(int i) { return _Real.GetGuid(i); }
        public override short GetInt16(int i) { return _Real.GetInt16(i); }
        public override long GetInt64(int i) { return _Real.GetInt64(i); }
        public override string GetName(int i) { return _Real.GetName(i); }
        public override int GetOrdinal(string nombre) { return _Real.GetOrdinal(nombre); }
        public override string GetString(int i) { return _Real.GetString(i); }
        public override bool IsDBNull(int i) { return _Real.IsDBNull(i); }
        public override bool NextResult() { return _Real.NextResult(); }
        public override bool Read() { return _Real.Read(); }
        public override void Close() { _Real.Close(); }
    }
    #endregion
}
