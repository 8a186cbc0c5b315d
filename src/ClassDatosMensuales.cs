/*
 * Reads and writes one row per month and year in the DatoMensual table, and looks up single values
 * by month. Callers set MensMes_ and MensAño_ first, because DevuelveWere turns those two fields
 * into the WHERE clause that Recupera and ExisteRegistro use. Graba runs ExisteRegistro before it
 * builds its statement, since the InsUpd and Were fields it leaves behind choose between insert
 * and update. Recupera keeps its result in MensDt, and LlenaClase copies the first row of that
 * result into the value fields. Devuelve and UtmParaIva take month and year as text; with Dbf set,
 * they read a TABUTM table over ClassParametros.ConexionDbf instead.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace Departamentos
{
    class ClassDatosMensuales
    {
        string Tabla = "DatoMensual";
        int MensMes;
        int MensAño;
        int MensUtm;
        double MensUf;
        double MensDolar;
        double MensIpc;
        /// <summary>
        /// Set by ExisteRegistro and read by Graba. InsUpd holds the TipoGrabacion name, and Were
        /// holds the key clause for an update or an empty string for an insert.
        /// </summary>
        string InsUpd;
        string Were;

        /// <summary>
        /// Result of the last Recupera. It stays null until Recupera runs, and LlenaClase reads it.
        /// </summary>
        DataTable MensDt;


        public int MensMes_
        {
            get { return MensMes; }
            set { MensMes = value; }
        }
        public int MensAño_
        {
            get { return MensAño; }
            set { MensAño = value; }
        }
        public int MensUtm_
        {
            get { return MensUtm; }
            set { MensUtm = value; }
        }
        public double MensUf_
        {
            get { return MensUf; }
            set { MensUf = value; }
        }
        public double MensDolar_
        {
            get { return MensDolar; }
            set { MensDolar = value; }
        }
        public double MensIpc_
        {
            get { return MensIpc; }
            set { MensIpc = value; }
        }
        public DataTable MensDt_
        {
            get { return MensDt; }
        }

        /// <summary>
        /// Counts the rows that match the current month and year. A match selects UPDATE with that
        /// key as the clause; no match selects INSERT with no clause.
        /// </summary>
        private string ExisteRegistro()
        {
            ClassBaseDatos Obj = new ClassBaseDatos();
            if (Obj.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere()))
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = DevuelveWere();
            }
            else
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }
            return InsUpd;
        }

        private string DevuelveWere()
        {
            StringBuilder wh = new StringBuilder(" WHERE ");
            wh.Append("MensMes=" + MensMes.ToString());
            wh.Append(" and  MensAño=" + MensAño.ToString());
            return wh.ToString();
        }
        /// <summary>
        /// Builds the same clause from text as given. Devuelve passes numbers it has already
        /// parsed, so an unparsable month arrives here as 0.
        /// </summary>
        private string DevuelveWere(string Mes, string año)
        {
            StringBuilder wh = new StringBuilder(" WHERE ");
            wh.Append("MensMes=" + Mes);
            wh.Append(" and  MensAño=" + año);
            return wh.ToString();
        }

        public bool Graba()
        {
            bool Devuelve = true;
            Subruti Graba = new Subruti();
            string sql;
            // This call must come before SqlGraba. Without it, InsUpd and Were would keep whatever
            // an earlier call left in them.
            ExisteRegistro();
            ClassBaseDatos Obj = new ClassBaseDatos();
            sql = Graba.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true);
            Devuelve = Obj.Graba(sql);

            return Devuelve;
        }

        private string[,] ISqlStr(string Cual)
        {
            Subruti Graba = new Subruti();


            // Six rows, one per column: the column name, the value as text, and the tag that
            // CampoTipo returns for the runtime type name, such as System.Int32 for the int
            // fields.
            string[,] Mat = new string[6, 3];

            Mat[0, 0] = "MensAño"; Mat[0, 1] = MensAño.ToString(); Mat[0, 2] = Graba.CampoTipo(MensAño.GetType().ToString());
            Mat[1, 0] = "MensMes"; Mat[1, 1] = MensMes.ToString(); Mat[1, 2] = Graba.CampoTipo(MensMes.GetType().ToString());
            Mat[2, 0] = "MensUf"; Mat[2, 1] = MensUf.ToString(); Mat[2, 2] = Graba.CampoTipo(MensUf.GetType().ToString());
            Mat[3, 0] = "MensDolar"; Mat[3, 1] = MensDolar.ToString(); Mat[3, 2] = Graba.CampoTipo(MensDolar.GetType().ToString());
            Mat[4, 0] = "MensUtm"; Mat[4, 1] = MensUtm.ToString(); Mat[4, 2] = Graba.CampoTipo(MensUtm.GetType().ToString());
            Mat[5, 0] = "MensIpc"; Mat[5, 1] = MensIpc.ToString(); Mat[5, 2] = Graba.CampoTipo(MensIpc.GetType().ToString());
            return Mat;
        }

        public void Recupera()
        {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            MensDt = ClaseBD.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere());
            LlenaClase();

        }

        /// <summary>
        /// Returns two MensUtm values: element 0 for the given month and element 1 for the next
        /// month. Month 12 wraps to month 1 of the next year, while month 5 moves to month 6 of the
        /// same year. Text that doesn't parse becomes 0 before the step.
        /// </summary>
        public double[] UtmParaIva(bool Dbf,string Mes,string Año)
        {
            double[] retorna = new double[2];

            int[] MA = new int[2];
            int.TryParse(Mes, out MA[0]);
            int.TryParse(Año, out MA[1]);
            retorna[0] = Devuelve("MensUtm", Dbf, MA[0].ToString(), MA[1].ToString());
            if (MA[0] == 12)
            {
                MA[0] = 1;
                MA[1]++;
            }
            else
            {
                MA[0]++;
            }

            retorna[1] = Devuelve("MensUtm", Dbf, MA[0].ToString(), MA[1].ToString());
            return retorna;
        }
        /// <summary>
        /// Returns one numeric column for a month. It returns 0 when no row is found or when the
        /// row's text doesn't parse as a double.
        /// </summary>
        public double Devuelve(string Campo, bool Dbf, string Mes, string Año)
        {
            double retorna = 0;
            int[] MA = new int[2];
            int.TryParse(Mes, out MA[0]);
            int.TryParse(Año, out MA[1]);
            DataTable Dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            // With Dbf set, only MensUtm is looked up, and any other Campo returns 0. TABUTM is
            // read one month earlier than asked: month 1 of year Y reads UTMMES 12 of year Y-1,
            // and month 7 reads month 6.
            if (Dbf)
            {
                if (Campo == "MensUtm")
                {
                    Subruti Busca = new Subruti();
                    int[] V = new int[2];
                    if (MA[0] == 1)
                    {
                        V[0] = 12;
                        V[1] = MA[1] - 1;
                    }
                    else
                    {
                        V[0] = MA[0] - 1;
                        V[1] = MA[1];
                    }

                    sql.Append("Select UTMVAL from TABUTM WHERE UTMMES=" + V[0] + " AND UTMANO=" + V[1]);
                    Dt = Busca.Tabla(sql, ClassParametros.ConexionDbf);
                    if (Dt.Rows.Count > 0) double.TryParse(Dt.Rows[0]["UTMVAL"].ToString(), out retorna);

                }

            }
            else
            {

                // Campo serves both as the selected column and as the column read from the first
                // result row.
                sql.Append(" SELECT " + Campo + " from " + Tabla + DevuelveWere(MA[0].ToString(), MA[1].ToString()));
                ClassBaseDatos Busca = new ClassBaseDatos();
                Dt = Busca.TablaConFiltro(sql, "");


                if (Dt.Rows.Count > 0) double.TryParse(Dt.Rows[0][Campo].ToString(), out retorna);
            }
            return retorna;
        }

        /// <summary>
        /// Sorts newest first by year and then by month; cuantos caps the row count.
        /// </summary>
        public DataTable RecuperaUltimos(int cuantos)
        {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            DataTable Dt = ClaseBD.TablaConFiltro(Tabla, "SELECT top " + cuantos + " * FROM " + Tabla + " order by MensAño desc,MensMes desc");
            return Dt;

        }
        private void LlenaClase()
        {
            // An empty result zeroes the four values but keeps MensMes and MensAño, so the object
            // still holds the key it was asked for. MensUtm text that isn't an integer makes
            // Convert.ToInt32 throw.
            DataTable Dt = MensDt;

            if (Dt.Rows.Count == 0)
            {
                MensUtm_ = 0;
                MensDolar_ = 0;
                MensUf_ = 0;
                MensIpc_ = 0;
            }
            else
            {
                MensUtm_ = Convert.ToInt32(Dt.Rows[0]["MensUtm"].ToString());
                MensUf_ = Convert.ToDouble(Dt.Rows[0]["MensUf"].ToString());
                MensDolar_ = Convert.ToDouble(Dt.Rows[0]["MensDolar"].ToString());
                MensIpc_ = Convert.ToDouble(Dt.Rows[0]["MensIpc"].ToString());
            }
        }

    }
}
