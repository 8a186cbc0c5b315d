// Stand-in for System.Data.OleDb with the Jet (MS Access) provider, which these machines lack:
// the members the program calls, doing the work on SQLite through MotorSqlite. It shadows
// Mono's System.Data.OleDb on purpose (CS0436).
using System;
using System.Data;
using System.IO;
using MotorSqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : Conexion
    {
        public OleDbConnection(string Cadena) : base(Cadena) { }
        internal override bool Jet { get { return true; } }

        /// <summary>Data Source is the .mdb file, or a folder for the dBASE source.</summary>
        internal override string Archivo()
        {
            string Ruta = Conexion.Ruta(Valor(ConnectionString, "Data Source"));
            if (Ruta.Length > 0 && Directory.Exists(Ruta))
            {
                Ruta = Path.Combine(Ruta, "Dbf.sqlite");
                if (!File.Exists(Ruta)) Mono.Data.Sqlite.SqliteConnection.CreateFile(Ruta);
            }
            return Ruta;
        }

        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(this); }

        public DataTable GetOleDbSchemaTable(Guid Esquema, object[] Restricciones)
        {
            DataTable Dt = TablasSqlite("TABLE");
            if (Restricciones != null && Restricciones.Length > 3 && Restricciones[3] != null && Restricciones[3].ToString() != "TABLE") Dt.Rows.Clear();
            return Dt;
        }
    }

    public class OleDbTransaction : Transaccion
    {
        internal OleDbTransaction(OleDbConnection Con) : base(Con) { }
    }

    public class OleDbCommand : Comando
    {
        public OleDbCommand(string Texto, OleDbConnection Conexion) : base(Texto, Conexion) { }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; private set; }
        public OleDbDataAdapter(string Sql, OleDbConnection Conexion) { SelectCommand = new OleDbCommand(Sql, Conexion); }
        public OleDbDataAdapter(string Sql, string Cadena) : this(Sql, new OleDbConnection(Cadena)) { }
        public int Fill(DataTable Dt) { return SelectCommand.Fill(Dt); }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }
}

namespace ADOX
{
    using MotorSqlite;

    /// <summary>Stand-in for ADOX's catalog: Create makes the empty database file.</summary>
    public class Catalog
    {
        public object Create(string Cadena)
        {
            string Ruta = Conexion.Ruta(Conexion.Valor(Cadena, "Data Source"));
            if (File.Exists(Ruta)) throw new InvalidOperationException("Database already exists.");
            Mono.Data.Sqlite.SqliteConnection.CreateFile(Ruta);
            return null;
        }
    }
}
