// Stand-in for System.Data.SqlClient and SqlDataSourceEnumerator: SQL Server does not exist on
// these machines, so the members the program calls do the work on SQLite through MotorSqlite,
// one file a database (see MotorSqlite.cs). It shadows Mono's types on purpose (CS0436).
using System;
using System.Data;
using MotorSqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : Conexion
    {
        public SqlConnection(string Cadena) : base(Cadena) { }
        internal override bool Jet { get { return false; } }

        internal override string Archivo()
        {
            string BaseDatos = Valor(ConnectionString, "Initial Catalog");
            return Servidor.Archivo(BaseDatos.Length == 0 ? "master" : BaseDatos);
        }

        public SqlTransaction BeginTransaction() { return new SqlTransaction(this); }

        public DataTable GetSchema(string Coleccion)
        {
            if (Coleccion.Equals("databases", StringComparison.OrdinalIgnoreCase)) return Servidor.BasesDatos();
            return TablasSqlite("BASE TABLE");
        }
    }

    public class SqlTransaction : Transaccion
    {
        internal SqlTransaction(SqlConnection Con) : base(Con) { }
    }

    public class SqlCommand : Comando
    {
        public SqlCommand(string Texto, SqlConnection Conexion) : base(Texto, Conexion) { }
    }

    public class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; private set; }
        public SqlDataAdapter(string Sql, SqlConnection Conexion) { SelectCommand = new SqlCommand(Sql, Conexion); }
        public SqlDataAdapter(string Sql, string Cadena) : this(Sql, new SqlConnection(Cadena)) { }
        public int Fill(DataTable Dt) { return SelectCommand.Fill(Dt); }
    }
}

namespace System.Data.Sql
{
    /// <summary>Lists this machine's stand-in as the one server, with the columns SQL Server gives.</summary>
    public sealed class SqlDataSourceEnumerator
    {
        public static SqlDataSourceEnumerator Instance { get; } = new SqlDataSourceEnumerator();

        public DataTable GetDataSources()
        {
            var Dt = new DataTable();
            foreach (var Col in new[] { "ServerName", "InstanceName", "IsClustered", "Version" }) Dt.Columns.Add(Col, typeof(string));
            Dt.Rows.Add(Environment.MachineName, "", "No", "");
            return Dt;
        }
    }
}
