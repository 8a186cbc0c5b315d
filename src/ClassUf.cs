/*
 * Keeps one Uf value per date in the Uf table. It saves and deletes values, looks them up for one
 * date or a range, builds a day-by-month grid for a year, and turns an amount in Uf into a whole
 * number using the stored value. Date filters depend on ClassParametros.BaseDatosDefecto: a quoted
 * string for SqlServer and #...# delimiters for Access. Graba relies on ExisteRegistro to set the
 * shared InsUpd and Were before the ISqlStr matrix is handed to SqlGraba.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace Departamentos
{
    class ClassUf
    {
        #region "Campos y propiedades"
        /// <summary>
        /// UfFecha is the record key: every filter this class builds comes from a date, and UfValor
        /// is the value stored for it.
        /// </summary>
        private DateTime UfFecha ;
        private double UfValor = 0;
        string InsUpd;
        string Were;
        public System.DateTime UfFecha_
        {
            get { return UfFecha; }
            set { UfFecha = value; }
        }
        public double UfValor_
        {
            get { return UfValor; }
            set { UfValor = value; }
        }
        #endregion
        #region Funcionesypr
        public bool Graba()
        {// Funcion para grabar en tabla Uf con campos de la clase
            bool Ok = true;
            Subruti Sub = new Subruti();
            // el comando SQL graba los campos con una matriz generada por ISqlStr()
            ExisteRegistro();
            ClassBaseDatos Bd = new ClassBaseDatos();
            // Relies on the ExisteRegistro call above having set InsUpd and Were; without it
            // SqlGraba would get null or whatever an earlier call left in them.
            Ok = Bd.Graba(Sub.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            return Ok;
        }
        string ExisteRegistro()
        {
            // Devuelve INSERT o UPDATE segun exista o no el registro
            ClassBaseDatos Bd = new ClassBaseDatos();
            // On a match the same date filter is kept for the UPDATE; otherwise Were is cleared
            // for an INSERT.
            if (Bd.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere()))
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
        string DevuelveWere()
        {
            Subruti Sub = new Subruti();
            string Wer = "";
            // A BaseDatosDefecto other than SqlServer or Access leaves Wer empty, so callers
            // append no filter at all.
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                Wer = " WHERE  UfFecha='" + Sub.ConvfechaAno(UfFecha,true) + "'";
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                Wer = " WHERE  UfFecha=#" + Sub.ConvfechaAno(UfFecha) + "#";
            }
            return Wer;
        }
        public bool Elimina()
        {//Funcion para eliminar un registro basado en la variable Wer
           // variable retorno para confirmar eliminado al Negocio
            bool Ok = true;
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();
            ClassBaseDatos Bd = new ClassBaseDatos();
            if (!Bd.EliminaRegistro(Tabla, Were))
            {
                Ok = false;
            }
            return Ok;
        }
        /// <summary>
        /// Passes the file and sheet straight to RecuperaHojaExcel and returns its table; nothing
        /// is written to the Uf table here.
        /// </summary>
        public DataTable UfDesdeExcel(string Archivo, string Hoja)
        {
            Subruti Sub = new Subruti();
            DataTable Dt = Sub.RecuperaHojaExcel(Archivo, Hoja);
            return Dt;
	     }
        string[,] ISqlStr(string Cual)
        {
            Subruti S = new Subruti();
            string[,] Vt = new string[2, 3];
            Vt[0, 0] = "UfFecha";
            // Both values are formatted with the current culture, so the date text and the decimal
            // separator depend on the machine's settings.
            Vt[0, 1] = UfFecha.ToString();
            Vt[0, 2] = S.CampoTipo(UfFecha.GetType().ToString());
               Vt[1, 0] = "UfValor";
               Vt[1, 1] = UfValor.ToString();
               Vt[1, 2] = S.CampoTipo(UfValor.GetType().ToString());
            return Vt;
        }
        public DataTable RecupAño(string Año)
        {
            Subruti Sub = new Subruti();
            ClassBaseDatos Bd = new ClassBaseDatos();
            DataRow Dr;
            DataTable Dt = new DataTable();
            // Grid of 31 rows, one per day number, with twelve month columns named through mesp,
            // all starting at 0; Año is a string stored into an int column.
            Dt.Columns.Add("Año", typeof(int));
            Dt.Columns.Add("Dia", typeof(int));
            for (int Mes = 1; Mes <= 12;Mes++ )
            {
                Dt.Columns.Add("Mes" + Sub.mesp(Mes), typeof(double));
            }
            for (int I = 1; I <= 31;I++ )
            {
                Dr=Dt.NewRow();
                Dr["Año"]=Año;
                Dr["Dia"] = I;
                for (int Mes = 1; Mes <= 12; Mes++)
                {
                    Dr["Mes" + Sub.mesp(Mes)] = 0;
                }
                Dt.Rows.Add(Dr);
            }
            StringBuilder CmdSql = new StringBuilder("Select * from "+Tabla);
            DataTable Dt1 = new DataTable();
            DataRow[] Dr1;
            // Convert.ToInt32 throws when Año is not a whole number, before any query runs.
            int AñoNum = Convert.ToInt32(Año);
            Dt1 = Bd.TablaConFiltro(CmdSql, " where year(UfFecha)=" + AñoNum.ToString());
            DateTime Dd;
            Dd=DateTime.MinValue;
            for (int I = 0; I < Dt1.Rows.Count; I++)
            {
                Dd = Convert.ToDateTime(Dt1.Rows[I]["UfFecha"].ToString());
                string Rx="Dia="+Dd.Day.ToString();
                // Each stored value lands in the row whose Dia equals its day and in its month's
                // column: a date on day 15 of month 3 sets row Dia=15, column "Mes"+mesp(3). Day
                // numbers a month lacks, such as 31 in month 4, stay 0.
                Dr1=Dt.Select(Rx);
                if (Dr1.Length >0 )
                {
                    Dr1[0]["Mes" + Sub.mesp(Dd.Month)] = Convert.ToDouble(Dt1.Rows[I]["UfValor"].ToString());
                }
            }
            return Dt;
        }
        public double Devuelve(string Fecha)
        {
            ClassBaseDatos Bd = new ClassBaseDatos();
            Subruti Sub= new Subruti();
            Double Salida = 0;
            StringBuilder CmdSql = new StringBuilder("select UfValor from " + Tabla + " where " +
                                 "  UfFecha=");
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                CmdSql.Append( ("'" + Sub.ConvfechaAno(Convert.ToDateTime(Fecha), true) + "'")); 
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                CmdSql.Append(" #" + Sub.ConvfechaAno(Convert.ToDateTime(Fecha)) + "#");
            }
            DataTable Dt = Bd.TablaConFiltro(Tabla, CmdSql.ToString());
            // Returns 0 when no row matches; an unparseable Fecha has already made
            // Convert.ToDateTime throw.
            if (Dt.Rows.Count > 0)
            {
                Salida = Convert.ToDouble(Dt.Rows[0]["UfValor"].ToString());
            }
            return Salida;
        }
        public DataTable Devuelve(string Fecha,string Fechah)
        {
            DateTime[] Fch = new DateTime[2] { Convert.ToDateTime(Fecha), Convert.ToDateTime(Fechah)};
            Subruti Sub = new Subruti();
            ClassBaseDatos Bd = new ClassBaseDatos();
            // Both bounds are inclusive and rows come back ordered by date.
            StringBuilder CmdSql = new StringBuilder("select * from " + Tabla + " where " +
            "  UfFecha>=");
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                CmdSql.Append("'" + Sub.ConvfechaAno(Fch[0]) + "'");
                CmdSql.Append(" and  UfFecha <='" + Sub.ConvfechaAno(Fch[1],true) + "'");
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                CmdSql.Append("#" + Sub.ConvfechaAno(Fch[0]) + "#");
                CmdSql.Append(" and  UfFecha <=#" + Sub.ConvfechaAno(Fch[1]) + "#");
            }
            CmdSql.Append(" order by UfFecha");
            DataTable Dt = Bd.TablaConFiltro(Tabla, CmdSql.ToString());
            return Dt;
        }
        public double recupera()
        {
            // Looks the value up by the text of UfFecha, which Devuelve parses back into a date;
            // if no row matches, UfValor is overwritten with 0.
            if (UfFecha.ToString().Trim().Length > 5)
            {
                UfValor =Devuelve(UfFecha.ToString());
            }
            return UfValor;
        }
        public long DevResPeso(string MontoUf,string Fecha)
        {
            long Salida = 0;
            double[] Vt = new double[3];
            Vt[0] = Devuelve(Fecha);
            // A MontoUf that does not parse counts as 0, as does a date with no stored value, so
            // either gives a result of 0.
            double.TryParse(MontoUf, out Vt[1]);
            Vt[2] = Vt[1] * Vt[0];
            // Convert.ToInt64 rounds to the nearest whole number with ties to even: 2 Uf at 100.25
            // gives 200.5, which becomes 200.
            Salida = Convert.ToInt64(Vt[2]);
            return Salida;
        }
        #endregion
        string Tabla = "Uf";
    }
}
