/*
 * Holds one contact of the Contactos table, keyed by ConRut together with ConNombre, and reads,
 * saves or deletes it. Callers set the fields through the C_ properties, then call Graba,
 * RecuperaContacto, RecuperaContactos or EliminaContacto. Graba and EliminaContacto run
 * ExisteRegistro first, and RecuperaContacto runs it after loading. ExisteRegistro queries the
 * database and sets the shared InsUpd and Were fields: INSERT with an empty Were when no row
 * matches, or UPDATE with a WHERE on name and rut when one does. Graba passes the column array
 * from ISqlStr, with InsUpd and Were, to Subruti.SqlGraba to build the statement.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace Departamentos
{
    public class ClassContactos
    {
        /// <summary>
        /// Numeric half of the key. It is concatenated into SQL unquoted, while ConNombre is quoted
        /// and escaped through SqlTexto.
        /// </summary>
        private int ConRut;
        private string ConSuc = "";
        private string ConNombre = "";
        private string ConCargo = "";
        private string ConTelefono1 = "";
        private string ConTelefono2 = "";
        private string ConCelular1 = "";
        private string ConCelular2 = "";
        private string ConCorreo1 = "";
        private string ConCorreo2 = "";
        /// <summary>
        /// Rewritten by every ExisteRegistro call, so a value set through C_Were before Graba or
        /// EliminaContacto is replaced before it is used.
        /// </summary>
        private string Were;
        /// <summary>
        /// Holds TipoGrabacion.INSERT or UPDATE as text, written by ExisteRegistro and passed to
        /// SqlGraba.
        /// </summary>
        private string InsUpd;
        /// <summary>
        /// Every contact for the current ConRut, filled by RecuperaContactos.
        /// </summary>
        private DataTable DtContactos;
        /// <summary>
        /// Rows matching both ConNombre and ConRut, filled by RecuperaContacto.
        /// </summary>
        private DataTable DtContacto;

        public DataTable C_DtContactos
        {
            get { return DtContactos; }
            set { DtContactos = value; }
        }
        public DataTable C_DtContacto
        {
            get { return DtContacto; }
            set { DtContacto = value; }
        }
        public string C_Were
        {
            get { return Were; }
            set { Were = value; }
        }
        public string C_InsUpd
        {
            get { return InsUpd; }
            set { InsUpd = value; }
        }


        public int C_ConRut
        {
            get { return ConRut; }
            set { ConRut = value; }
        }
        public string C_ConSuc
        {
            get { return ConSuc; }
            set { ConSuc = value; }
        }
        public string C_ConNombre
        {
            get { return ConNombre; }
            set { ConNombre = value; }
        }
        public string C_ConCargo
        {
            get { return ConCargo; }
            set { ConCargo = value; }
        }
        public string C_ConTelefono1
        {
            get { return ConTelefono1; }
            set { ConTelefono1 = value; }
        }
        public string C_ConTelefono2
        {
            get { return ConTelefono2; }
            set { ConTelefono2 = value; }
        }
        public string C_ConCelular1
        {
            get { return ConCelular1; }
            set { ConCelular1 = value; }
        }
        public string C_ConCelular2
        {
            get { return ConCelular2; }
            set { ConCelular2 = value; }
        }
        public string C_ConCorreo1
        {
            get { return ConCorreo1; }
            set { ConCorreo1 = value; }
        }
        public string C_ConCorreo2
        {
            get { return ConCorreo2; }
            set { ConCorreo2 = value; }
        }

        /// <summary>
        /// Saves the current fields as one row. Returns false if the statement fails; the error is
        /// shown to the user and the transaction is rolled back. In SQL Server the row is written
        /// through ClassBaseDatos.Graba.
        /// </summary>
        public bool Graba()
        {
            string Tabla = "Contactos";
            bool Flag = true;
            // Decides between INSERT and UPDATE from the current name and rut, so both key fields
            // must be set before saving.
            ExisteRegistro();
            Subruti subr = new Subruti();
            StringBuilder strb = new StringBuilder();
            OleDbConnection cnn; OleDbCommand cmd; OleDbTransaction trans;
            // Compares the configured default database name with the Access enum name, and only an
            // exact match takes the local connection path.
            if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                cnn = new OleDbConnection(ClassParametros.ConexionDefecto);
                cmd = new OleDbCommand("", cnn);
                cnn.Open();
                // The transaction is attached to the command before it runs, so the single
                // statement is either committed or rolled back.
                trans = cnn.BeginTransaction();
                cmd.Transaction = trans;
                strb.Append(subr.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
                try
                {
                    cmd.CommandText = strb.ToString();
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception e)
                {
                    Flag = false;
                    // Rollback can throw too. Its message is shown first, then the original error,
                    // and Graba still returns false.
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception e2)
                    {
                        MessageBox.Show(e2.Message);
                    }
                    MessageBox.Show(e.Message);
                }
                // Reached after both a commit and a handled failure, and closes the connection
                // opened above.
                cnn.Close();
            }
            else
            {
                Flag = new ClassBaseDatos().Graba(subr.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            }
            return Flag; 
        }
        /// <summary>
        /// Builds the name, value and type rows that SqlGraba consumes, one row per column. The
        /// string fields start empty; a field set to null makes ToString throw.
        /// </summary>
        private string[,] ISqlStr(string Cual)
        {
            Subruti subr = new Subruti();
            // There are ten rows, one per column. Each holds the column name, the value as text
            // and the CampoTipo code for the field's runtime type name: System.Int32 for ConRut
            // and System.String for the rest.
            string[,] Campos = new string[10, 3];
            Campos[0, 0] = "ConRut";
            Campos[0, 1] = ConRut.ToString();
            Campos[0, 2] = subr.CampoTipo(ConRut.GetType().ToString());
            Campos[1, 0] = "ConSuc";
            Campos[1, 1] = ConSuc.ToString();
            Campos[1, 2] = subr.CampoTipo(ConSuc.GetType().ToString());
            Campos[2, 0] = "ConCargo";
            Campos[2, 1] = ConCargo.ToString();
            Campos[2, 2] = subr.CampoTipo(ConCargo.GetType().ToString());
            Campos[3, 0] = "ConNombre";
            Campos[3, 1] = ConNombre.ToString();
            Campos[3, 2] = subr.CampoTipo(ConNombre.GetType().ToString());
            Campos[4, 0] = "ConTelefono1";
            Campos[4, 1] = ConTelefono1.ToString();
            Campos[4, 2] = subr.CampoTipo(ConTelefono1.GetType().ToString());
            Campos[5, 0] = "ConTelefono2";
            Campos[5, 1] = ConTelefono2.ToString();
            Campos[5, 2] = subr.CampoTipo(ConTelefono2.GetType().ToString());
            Campos[6, 0] = "ConCelular1";
            Campos[6, 1] = ConCelular1.ToString();
            Campos[6, 2] = subr.CampoTipo(ConCelular1.GetType().ToString());
            Campos[7, 0] = "ConCorreo1";
            Campos[7, 1] = ConCorreo1.ToString();
            Campos[7, 2] = subr.CampoTipo(ConCorreo1.GetType().ToString());
            Campos[8, 0] = "ConCorreo2";
            Campos[8, 1] = ConCorreo2.ToString();
            Campos[8, 2] = subr.CampoTipo(ConCorreo2.GetType().ToString());
            Campos[9, 0] = "ConCelular2";
            Campos[9, 1] = ConCelular2.ToString();
            Campos[9, 2] = subr.CampoTipo(ConCelular2.GetType().ToString());
            return Campos;
        }
        public DataTable RecuperaContactos()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // ConRut is an int, so it needs no quoting. With ConRut 0 the filter reads WHERE
            // ConRut=0.
            DataTable Dt = cbd.TablaConFiltro("Contactos", "SELECT * FROM Contactos WHERE ConRut=" + ConRut);
            // The result is also stored for C_DtContactos.
            C_DtContactos = Dt;
            return Dt;
        }
        public void RecuperaContacto()
        {
            // The name is escaped by SqlTexto, so ab'c is sent as 'ab''c' and stays inside its
            // literal.
            StringBuilder strb = new StringBuilder("SELECT * FROM Contactos WHERE ConNombre='" + SqlTexto(ConNombre) + "'");
            strb.Append(" AND ConRut=" + ConRut.ToString() );

            ClassBaseDatos cbd = new ClassBaseDatos();
            DataTable Dt = cbd.TablaConFiltro("Contactos", strb.ToString());
            DtContacto = Dt;
            // Leaves InsUpd and Were matching the key just queried, where C_InsUpd and C_Were can
            // read them.
            ExisteRegistro();
        }
        private string ExisteRegistro()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // Counts on the same name and rut filter that the UPDATE WHERE below repeats, so the
            // row that is counted is the row that gets updated.
            StringBuilder strb = new StringBuilder("SELECT COUNT(*) FROM Contactos WHERE ConNombre='" + SqlTexto(ConNombre) );
            strb.Append("' AND ConRut=" + ConRut.ToString());
            if (!cbd.ExisteRegistro(strb.ToString()))
            {
                // With no match, Were is cleared so that no earlier filter reaches SqlGraba with
                // the insert.
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were= "";
            }
            else
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were=" WHERE ConNombre='" + SqlTexto(ConNombre) + "' AND ConRut=" + ConRut.ToString(); 
            }
            return InsUpd;
        }
        /// <summary>
        /// Deletes only when the row that the current name and rut identify exists, as
        /// ExisteRegistro finds it now. Otherwise nothing is deleted and true is returned.
        /// </summary>
        public bool EliminaContacto()
        {
            bool RetVal = true;
            ExisteRegistro();
            // Were is empty after an INSERT decision and a full clause after an UPDATE decision,
            // so a trimmed length above 2 separates the two cases.
            if (Were.Trim().Length > 2)
            {
                string Tabla = "Contactos";
                ClassBaseDatos cbd = new ClassBaseDatos();
                // The result of EliminaRegistro becomes the return value and picks which message
                // is shown.
                RetVal = cbd.EliminaRegistro(Tabla, Were);
                if (RetVal)
                {
                    MessageBox.Show("registro eliminado");
                }
                else 
                {
                    MessageBox.Show("no se pudo eliminar registro");
                }
            }
            return RetVal;
        }
        private static string SqlTexto(string valor)
        {
            // Doubles single quotes so a value stays inside its SQL literal. Null becomes an empty
            // string, so an unset name searches for ''.
            return valor == null ? "" : valor.Replace("'", "''");
        }

    }
}
