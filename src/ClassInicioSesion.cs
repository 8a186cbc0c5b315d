/*
 * Keeps the program's start-up settings in one Access parameter file. CargaClassParametros first
 * makes sure the file, its two tables and the CARPETAS row exist. It then reads the first CARPETAS
 * row and builds every connection string in ClassParametros from it. Graba writes one chosen
 * column back from the matching property.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace Departamentos
{
    /// <summary>
    /// Reads and writes the parameters: the one row of CARPETAS in ParametrosInicioDp.mdb, in the
    /// folder ClassParametros.CarpetaParametros. The file is made on first start.
    /// </summary>
    public class ClassInicioSesion
    {
        /// <summary>
        /// Values staged by the caller through the properties; Graba writes exactly one of them.
        /// </summary>
        private string BdPorDefecto = "";
        private string SqlServidor = "";
        private string SqlBaseDatos = "";
        /// <summary>
        /// Every Jet connection here is this prefix plus a path. The dBASE one also adds Extended
        /// Properties.
        /// </summary>
        private const string Jet = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        public string BdPorDefecto_
        {
            get { return BdPorDefecto; }
            set { BdPorDefecto = value; }
        }
        public string SqlServidor_
        {
            get { return SqlServidor; }
            set { SqlServidor = value; }
        }

        public string SqlBaseDatos_
        {
            get { return SqlBaseDatos; }
            set { SqlBaseDatos = value; }
        }

        private string ConexionParametros()
        {
            return Jet + ClassParametros.CarpetaParametros + @"\ParametrosInicioDp.mdb";
        }

        /// <summary>
        /// First start: makes the parameter file, its tables and the one row of CARPETAS, with the
        /// data in the parameter folder and Access as the database.
        /// </summary>
        private void ValidaParametros()
        {
            // The backslash is swapped for the platform separator only for the File.Exists check;
            // the connection string keeps the backslash form.
            string Archivo = (ClassParametros.CarpetaParametros + @"\ParametrosInicioDp.mdb").Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(Archivo))
            {
                ADOX.Catalog oCatalog = new ADOX.Catalog();
                // ADOX creates the empty .mdb file when it is missing, so the OleDb connection
                // below has a file to open.
                oCatalog.Create(ConexionParametros());
            }
            ClassBaseDatos Bd = new ClassBaseDatos();
            OleDbConnection Con = new OleDbConnection(ConexionParametros());
            Con.Open();
            // The table list is read once, before either CREATE, and both SiExisteTabla checks use
            // this one snapshot.
            DataTable Dt = Con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            OleDbCommand Com = new OleDbCommand("", Con);
            if (!Bd.SiExisteTabla("ULTIMOSINGRESOS", Dt))
            {
                Com.CommandText = Bd.DevuelveStringTabla("ULTIMOSINGRESOS", false, false);
                Com.ExecuteNonQuery();
            }
            // The row is inserted only when the table is created here. An existing but empty
            // CARPETAS gets no row, and Rows[0] in CargaClassParametros then finds nothing.
            if (!Bd.SiExisteTabla("CARPETAS", Dt))
            {
                Com.CommandText = Bd.DevuelveStringTabla("CARPETAS", false, false);
                Com.ExecuteNonQuery();
                // OleDb ignores the names given to the ? markers. The values bind by the order
                // they are added, so the two AddWithValue calls must stay in column order.
                Com.CommandText = "INSERT INTO CARPETAS (CARPETADATOS,BASEDATOS) VALUES (?,?)";
                Com.Parameters.AddWithValue("@carpetadatos", ClassParametros.CarpetaParametros);
                Com.Parameters.AddWithValue("@basedatos", TipoBd.Access.ToString());
                Com.ExecuteNonQuery();
            }
            Con.Close();
        }

        /// <summary>
        /// Fills ClassParametros from the parameter row.
        /// </summary>
        public void CargaClassParametros()
        {
            // This must run first: it guarantees the file and the CARPETAS row that the next lines
            // read.
            ValidaParametros();
            Subruti Sub = new Subruti();
            // Only the first row is read. A second row would be ignored here, yet still changed by
            // Graba's updates.
            DataRow Dr = Sub.Tabla("CARPETAS").Rows[0];
            string Carpeta = Dr["CARPETADATOS"].ToString().Trim();
            int Rut = 0;
            ClassParametros.BaseDatosDefecto = Dr["BASEDATOS"].ToString().Trim();
            ClassParametros.ConexionSqlServer = Sub.ConexionSqlServer(Dr["SQLSERVIDOR"].ToString(), Dr["SQLBASEDATOS"].ToString());
            // For a CARPETADATOS of C:\Datos this gives the prefix plus
            // C:\Datos\Departamentos.mdb. BaseDatosSisconta.mdb is built from the same folder.
            ClassParametros.BaseDatosConexion = Jet + Carpeta + @"\Departamentos.mdb";
            ClassParametros.ConexionSisconta = Jet + Carpeta + @"\BaseDatosSisconta.mdb";
            // For dBASE the Data Source is the folder that holds the tables, taken from
            // DATOSORIGEN, not a file.
            ClassParametros.ConexionDbf = Jet + Dr["DATOSORIGEN"].ToString().Trim() + ";Extended Properties=dBASE IV;";
            // Only the exact text "SqlServer" selects the SQL Server connection. Any other
            // BASEDATOS value, including an empty one, falls back to Access.
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
                ClassParametros.ConexionDefecto = ClassParametros.ConexionSqlServer;
            else
                ClassParametros.ConexionDefecto = ClassParametros.BaseDatosConexion;
            // A null or non-numeric RUTEMPRESA leaves RutCliente at 0.
            int.TryParse(Dr["RUTEMPRESA"].ToString(), out Rut);
            ClassParametros.RutCliente = Rut;
        }

        /// <summary>
        /// "BDDEFECTO" stores BdPorDefecto_, "SQLSERVIDOR" SqlServidor_ and "SQLBASEDATOS" SqlBaseDatos_.
        /// </summary>
        public bool Graba(string Cual)
        {
            OleDbConnection Con = new OleDbConnection(ConexionParametros());
            OleDbCommand Com = new OleDbCommand("", Con);
            // Cual is compared exactly, so a different case or any other word returns false before
            // any connection is opened.
            switch (Cual)
            {
                case "BDDEFECTO":
                    // The UPDATE has no WHERE, so it changes every CARPETAS row.
                    Com.CommandText = "UPDATE CARPETAS SET BASEDATOS=?";
                    Com.Parameters.AddWithValue("@basedatos", BdPorDefecto);
                    break;
                case "SQLSERVIDOR":
                    Com.CommandText = "UPDATE CARPETAS SET SQLSERVIDOR=?";
                    Com.Parameters.AddWithValue("@sqlservidor", SqlServidor);
                    break;
                case "SQLBASEDATOS":
                    Com.CommandText = "UPDATE CARPETAS SET SQLBASEDATOS=?";
                    Com.Parameters.AddWithValue("@sqlbasedatos", SqlBaseDatos);
                    break;
                default:
                    return false;
            }
            // The connection opens only after the switch has found a known key, and it is closed
            // again after the one statement.
            Con.Open();
            Com.ExecuteNonQuery();
            Con.Close();
            return true;
        }
    }
}
