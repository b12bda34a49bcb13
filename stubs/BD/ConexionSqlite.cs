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
        public override string ServerVersion { get { return "10.00.0000"; } }
        public override ConnectionState State { get { return Real.State; } }
        public override void ChangeDatabase(string nombre) { Real.ChangeDatabase(nombre); }
        public override void Close() { Real.Close(); }
        public override void Open()
        {
            Real.Open();
            using (var c = Real.CreateCommand()) { c.CommandText = "PRAGMA busy_timeout = 10000"; c.ExecuteNonQuery(); }
        }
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
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior comportamiento) { return Preparar().ExecuteReader(comportamiento); }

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
}
