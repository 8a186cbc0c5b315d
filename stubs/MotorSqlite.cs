// Stand-in for the database engines the program talks to: the Jet (MS Access) engine behind
// System.Data.OleDb and SQL Server behind System.Data.SqlClient. Neither exists on these
// machines, so the classes of those namespaces (in OleDb.cs and SqlClient.cs) do the real work
// here on SQLite through Mono.Data.Sqlite. Only the members the program calls are written, and
// only the SQL dialect the program sends is translated, each dialect on its own engine.
//  - Jet: "Data Source=<path>.mdb" is a SQLite file at that path; a folder as Data Source (the
//    dBASE source) is the file Dbf.sqlite inside that folder.
//  - SQL Server: one SQLite file per database, <name>.sqlite, in the folder named by the
//    environment variable DEPARTAMENTOS_SQLSERVER (default: the folder SqlServer beside the
//    executable). Any server name reaches this machine; no Initial Catalog means master.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace MotorSqlite
{
    public abstract class Conexion
    {
        internal SqliteConnection Sqlite;
        internal abstract bool Jet { get; }
        public string ConnectionString { get; set; }
        public ConnectionState State { get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }

        protected Conexion(string Cadena) { ConnectionString = Cadena; }

        internal static string Valor(string Cadena, string Clave)
        {
            var Sb = new DbConnectionStringBuilder { ConnectionString = Cadena ?? "" };
            object V;
            return Sb.TryGetValue(Clave, out V) ? V.ToString() : "";
        }

        /// <summary>The SQLite file this connection reaches; it must exist, as the engines require.</summary>
        internal abstract string Archivo();

        public void Open()
        {
            string Ruta = Archivo();
            if (!File.Exists(Ruta)) throw new InvalidOperationException("Could not find file '" + Ruta + "'.");
            Funciones.Registra();
            Sqlite = new SqliteConnection("Data Source=" + Ruta);
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Close();
            Sqlite = null;
        }

        internal static string Ruta(string Texto)
        {
            return Texto.Replace('\\', '/');
        }

        internal DataTable TablasSqlite(string Tipo)
        {
            var Dt = new DataTable();
            foreach (var Col in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) Dt.Columns.Add(Col, typeof(string));
            var Cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name", Sqlite);
            using (var Lector = Cmd.ExecuteReader())
                while (Lector.Read()) Dt.Rows.Add(null, null, Lector.GetString(0), Tipo);
            return Dt;
        }
    }

    public abstract class Transaccion
    {
        internal SqliteTransaction Sqlite;
        protected Transaccion(Conexion Con) { Sqlite = Con.Sqlite.BeginTransaction(); }
        public void Commit() { Sqlite.Commit(); }
        public void Rollback() { Sqlite.Rollback(); }
    }

    public class Parametros
    {
        internal readonly List<KeyValuePair<string, object>> Lista = new List<KeyValuePair<string, object>>();
        public void AddWithValue(string Nombre, object Valor) { Lista.Add(new KeyValuePair<string, object>(Nombre, Valor)); }
    }

    public abstract class Comando
    {
        internal Conexion Con;
        public string CommandText { get; set; }
        public Transaccion Transaction { get; set; }
        public Parametros Parameters { get; private set; }

        protected Comando(string Texto, Conexion Conexion)
        {
            CommandText = Texto; Con = Conexion; Parameters = new Parametros();
        }

        SqliteCommand Prepara(string Sql)
        {
            var Cmd = new SqliteCommand(Sql, Con.Sqlite);
            if (Transaction != null) Cmd.Transaction = Transaction.Sqlite;
            foreach (var P in Parameters.Lista)
            {
                object V = P.Value ?? DBNull.Value;
                Cmd.Parameters.Add(Con.Jet ? new SqliteParameter { Value = V } : new SqliteParameter(P.Key, V));
            }
            return Cmd;
        }

        public int ExecuteNonQuery()
        {
            if (!Con.Jet && Servidor.CreaBaseDatos(CommandText)) return -1;
            if (!Con.Jet) Servidor.ValidaAlter(CommandText, Con.Sqlite);
            int Filas = 0;
            foreach (var Sql in Traductor.Traduce(CommandText, Con.Jet))
                Filas += Prepara(Sql).ExecuteNonQuery();
            return Filas;
        }

        public object ExecuteScalar()
        {
            return Prepara(Traductor.Traduce(CommandText, Con.Jet).Single()).ExecuteScalar();
        }

        internal int Fill(DataTable Dt)
        {
            bool Cerrada = Con.State == ConnectionState.Closed;
            if (Cerrada) Con.Open();
            try
            {
                return new SqliteDataAdapter(Prepara(Traductor.Traduce(CommandText, Con.Jet).Single())).Fill(Dt);
            }
            finally
            {
                if (Cerrada) Con.Close();
            }
        }
    }

    /// <summary>The SQL Server side: where its databases live and CREATE DATABASE.</summary>
    internal static class Servidor
    {
        internal static string Carpeta()
        {
            string Carpeta = Environment.GetEnvironmentVariable("DEPARTAMENTOS_SQLSERVER");
            if (string.IsNullOrEmpty(Carpeta)) Carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer");
            Directory.CreateDirectory(Carpeta);
            return Carpeta;
        }

        internal static string Archivo(string BaseDatos)
        {
            string Ruta = Path.Combine(Carpeta(), BaseDatos + ".sqlite");
            if (BaseDatos.Equals("master", StringComparison.OrdinalIgnoreCase) && !File.Exists(Ruta)) SqliteConnection.CreateFile(Ruta);
            return Ruta;
        }

        internal static bool CreaBaseDatos(string Sql)
        {
            var M = Regex.Match(Sql, @"^\s*CREATE\s+DATABASE\s+\[?(\w+)\]?\s*$", RegexOptions.IgnoreCase);
            if (!M.Success) return false;
            string Ruta = Path.Combine(Carpeta(), M.Groups[1].Value + ".sqlite");
            if (File.Exists(Ruta) || M.Groups[1].Value.Equals("master", StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("Database '" + M.Groups[1].Value + "' already exists. Choose a different database name.");
            SqliteConnection.CreateFile(Ruta);
            return true;
        }

        /// <summary>As SQL Server: a NOT NULL column with no DEFAULT is added only to an empty table.</summary>
        internal static void ValidaAlter(string Sql, SqliteConnection Con)
        {
            var M = Regex.Match(Sql, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ADD\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!M.Success || !Traductor.Columnas(M.Groups[2].Value).Any(C => Regex.IsMatch(C, @"\bNOT\s+NULL\b", RegexOptions.IgnoreCase) && !Regex.IsMatch(C, @"\bDEFAULT\b", RegexOptions.IgnoreCase))) return;
            if (Convert.ToInt64(new SqliteCommand("SELECT COUNT(*) FROM " + M.Groups[1].Value, Con).ExecuteScalar()) > 0)
                throw new InvalidOperationException("ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified. Table '" + M.Groups[1].Value + "' is not empty.");
        }

        internal static DataTable BasesDatos()
        {
            var Dt = new DataTable();
            Dt.Columns.Add("database_name", typeof(string));
            Dt.Columns.Add("dbid", typeof(short));
            Dt.Columns.Add("create_date", typeof(DateTime));
            Archivo("master");
            short Id = 0;
            foreach (var Arch in Directory.GetFiles(Carpeta(), "*.sqlite").OrderBy(a => a))
                Dt.Rows.Add(Path.GetFileNameWithoutExtension(Arch), ++Id, File.GetCreationTime(Arch));
            return Dt;
        }
    }

    /// <summary>Turns the Jet or SQL Server text the program sends into SQLite statements.</summary>
    internal static class Traductor
    {
        internal static List<string> Traduce(string Sql, bool Jet)
        {
            // Pieces outside string literals are translated; literals are kept as written, and a
            // Jet #date# becomes a quoted date in the form Jet's own literals are stored in.
            var Partes = new List<string>();
            var Literal = new List<bool>();
            int I = 0;
            var Actual = new StringBuilder();
            while (I < Sql.Length)
            {
                char C = Sql[I];
                if (C == '\'' || (Jet && C == '#'))
                {
                    Partes.Add(Actual.ToString()); Literal.Add(false); Actual.Clear();
                    int Fin = I + 1;
                    while (Fin < Sql.Length && (Sql[Fin] != C || (C == '\'' && Fin + 1 < Sql.Length && Sql[Fin + 1] == '\'')))
                        Fin += (C == '\'' && Sql[Fin] == '\'') ? 2 : 1;
                    string Texto = Sql.Substring(I, Math.Min(Fin + 1, Sql.Length) - I);
                    if (C == '#') Texto = "'" + DateTime.Parse(Texto.Trim('#'), System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd") + "'";
                    Partes.Add(Texto); Literal.Add(true);
                    I = Fin + 1;
                }
                else { Actual.Append(C); I++; }
            }
            Partes.Add(Actual.ToString()); Literal.Add(false);

            string Limite = null;
            bool Ddl = Regex.IsMatch(Sql, @"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase);
            for (int P = 0; P < Partes.Count; P++)
            {
                if (Literal[P]) continue;
                string T = Partes[P];
                var Top = Regex.Match(T, @"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
                if (Top.Success) { Limite = Top.Groups[1].Value; T = T.Remove(Top.Index, Top.Length).Insert(Top.Index, "SELECT "); }
                T = Regex.Replace(T, @"\bright\s*\(", "derecha(", RegexOptions.IgnoreCase);
                // SQL Server's date 0 is 1900-01-01.
                if (Ddl && !Jet) T = Regex.Replace(T, @"\b(DATETIME\b[^,]*?)\bDEFAULT\s*\(\s*0\s*\)", "$1DEFAULT '19000101'", RegexOptions.IgnoreCase);
                T = Regex.Replace(T, @"\bDEFAULT\s*\(\s*(-?[\d.]+)\s*\)", "DEFAULT $1", RegexOptions.IgnoreCase);
                if (Jet)
                {
                    T = Regex.Replace(T, @"\bUCASE\s*\(", "upper(", RegexOptions.IgnoreCase);
                    T = Regex.Replace(T, @"\bMID\s*\(", "substr(", RegexOptions.IgnoreCase);
                    T = Regex.Replace(T, @"\bSTR\s*\(", "str_jet(", RegexOptions.IgnoreCase);
                    T = Regex.Replace(T, @"\bINT\s*\(", "int_jet(", RegexOptions.IgnoreCase);
                }
                else
                {
                    T = Regex.Replace(T, @"\bVARCHAR\s*\(\s*MAX\s*\)", "TEXT", RegexOptions.IgnoreCase);
                    T = Regex.Replace(T, @"\bVARBINARY\s*\(\s*MAX\s*\)", "BLOB", RegexOptions.IgnoreCase);
                    T = Regex.Replace(T, @"\bSUBSTRING\s*\(", "substr(", RegexOptions.IgnoreCase);
                    T = Regex.Replace(T, @"\bSTR\s*\(", "str_sql(", RegexOptions.IgnoreCase);
                }
                // Both engines compare and sort text without regard to case: text columns, and
                // each ORDER BY term (a term such as RTRIM(x) AS x has no column's collation).
                if (Ddl) T = Regex.Replace(T, @"\b((VAR)?CHAR\s*\(\s*\d+\s*\)|(LONGCHAR|TEXT)\b)", "$1 COLLATE NOCASE", RegexOptions.IgnoreCase);
                T = Regex.Replace(T, @"\bORDER\s+BY\s+(.+)$", M => "ORDER BY " + string.Join(", ", Columnas(M.Groups[1].Value).Select(Termino =>
                    Regex.Replace(Termino, @"^(.*?)(\s+(ASC|DESC))?\s*;?$", "$1 COLLATE NOCASE$2", RegexOptions.IgnoreCase | RegexOptions.Singleline))), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // Both engines join text with +; SQLite adds numbers with it, so a + beside a
                // text literal becomes ||.
                if (P + 1 < Partes.Count && Literal[P + 1]) T = Regex.Replace(T, @"\+\s*$", "||");
                if (P > 0 && Literal[P - 1]) T = Regex.Replace(T, @"^\s*\+", "||");
                Partes[P] = T;
            }
            string Salida = string.Concat(Partes);
            if (Limite != null) Salida = Salida.TrimEnd().TrimEnd(';') + " LIMIT " + Limite;

            // ALTER TABLE T ADD a X, b Y: SQLite adds one column a statement, and a column it adds
            // must be nullable.
            var Alter = Regex.Match(Salida, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ADD\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!Alter.Success) return new List<string> { Salida };
            var Sentencias = new List<string>();
            foreach (string Columna in Columnas(Alter.Groups[2].Value))
                Sentencias.Add("ALTER TABLE " + Alter.Groups[1].Value + " ADD COLUMN " + Regex.Replace(Columna, @"\bNOT\s+NULL\b", "", RegexOptions.IgnoreCase));
            return Sentencias;
        }

        internal static IEnumerable<string> Columnas(string Lista)
        {
            int Nivel = 0, Inicio = 0;
            for (int I = 0; I <= Lista.Length; I++)
            {
                if (I == Lista.Length || (Lista[I] == ',' && Nivel == 0))
                {
                    string Col = Lista.Substring(Inicio, I - Inicio).Trim();
                    if (Col.Length > 0) yield return Col;
                    Inicio = I + 1;
                }
                else if (Lista[I] == '(') Nivel++;
                else if (Lista[I] == ')') Nivel--;
            }
        }
    }

    /// <summary>The engines' functions that SQLite lacks.</summary>
    internal static class Funciones
    {
        static bool Registradas;
        internal static void Registra()
        {
            if (Registradas) return;
            SqliteFunction.RegisterFunction(typeof(Año));
            SqliteFunction.RegisterFunction(typeof(Derecha));
            SqliteFunction.RegisterFunction(typeof(StrJet));
            SqliteFunction.RegisterFunction(typeof(IntJet));
            SqliteFunction.RegisterFunction(typeof(StrSql));
            SqliteFunction.RegisterFunction(typeof(Como));
            Registradas = true;
        }

        internal static DateTime AFecha(object V)
        {
            if (V is long) { long N = (long)V; return new DateTime((int)(N / 10000), (int)(N / 100 % 100), (int)(N % 100)); }
            return DateTime.Parse(V.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static double ANumero(object V)
        {
            return Convert.ToDouble(V, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class Año : SqliteFunction
    {
        public override object Invoke(object[] args) { return args[0] is DBNull ? DBNull.Value : Funciones.AFecha(args[0]).Year; }
    }

    [SqliteFunction(Name = "derecha", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class Derecha : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull) return DBNull.Value;
            string T = Convert.ToString(args[0], System.Globalization.CultureInfo.InvariantCulture);
            int N = Convert.ToInt32(args[1]);
            T = N >= T.Length ? T : T.Substring(T.Length - N);
            // Both engines compare the text with a number as a number; SQLite does not, so digits
            // come back as a number.
            long Numero;
            return long.TryParse(T, out Numero) ? Numero : T;
        }
    }

    /// <summary>Jet's Str: the number as text, with a leading space when it is not negative.</summary>
    [SqliteFunction(Name = "str_jet", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class StrJet : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull) return DBNull.Value;
            double N = Funciones.ANumero(args[0]);
            return (N >= 0 ? " " : "") + N.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    [SqliteFunction(Name = "int_jet", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class IntJet : SqliteFunction
    {
        public override object Invoke(object[] args) { return args[0] is DBNull ? DBNull.Value : (long)Math.Floor(Funciones.ANumero(args[0])); }
    }

    /// <summary>SQL Server's STR(x [, length [, decimals]]): right-aligned, 10 characters by default.</summary>
    [SqliteFunction(Name = "str_sql", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class StrSql : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull) return DBNull.Value;
            int Largo = args.Length > 1 ? Convert.ToInt32(args[1]) : 10;
            int Decimales = args.Length > 2 ? Convert.ToInt32(args[2]) : 0;
            string T = Math.Round(Funciones.ANumero(args[0]), Decimales, MidpointRounding.AwayFromZero).ToString("F" + Decimales, System.Globalization.CultureInfo.InvariantCulture);
            return T.Length > Largo ? new string('*', Largo) : T.PadLeft(Largo);
        }
    }

    /// <summary>
    /// X LIKE Y (SQLite calls like(Y, X)) as both engines see it: a whole number is its digits
    /// ("15", where SQLite's REAL gives "15.0"), % and _ are the wildcards, case is ignored.
    /// </summary>
    [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class Como : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
            object V = args[1];
            string Texto = V is double && (double)V == Math.Floor((double)V) ? ((long)(double)V).ToString() : Convert.ToString(V, System.Globalization.CultureInfo.InvariantCulture);
            string Patron = "^" + Regex.Escape(args[0].ToString()).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(Texto, Patron, RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1 : 0;
        }
    }
}
