/*
 * Keeps one unit row of the Departamentos table in fields and moves it to and from the database,
 * keyed by DpEdificio, DpTipo and DpNumero together. DevuelveWere builds that key clause from the
 * current fields and escapes the text through SqlTexto, so Graba, Elimina, Recupera and CboNros
 * all need those fields set first. Graba calls ExisteRegistro, which leaves InsUpd and Were ready
 * for the insert-or-update statement. CargarDesdeExcel reuses the same fields and calls Graba once
 * per spreadsheet row. Estadistica builds a per-type summary from RecuperaTabla, and Dtu and Dtt
 * keep the last single-unit and whole-building results.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Departamentos
{
    class ClassDepartamentos
    {
        string Tabla = "Departamentos";
        string DpCodigo = "";
        int DpTipo;
        string DpEdificio = "";
        string DpNumero = "";
        int DpPiso;
        string DpOrientacion = "";
        int DpDormitorios;
        int DpBaños;
        int DpCocina;
        int DpTerraza;
        int DpLiving;
        int DpEstado;
        int DpComprador;
        double DpPrecio;
        double DpSuperficie;
        /// <summary>
        /// Every method that reads these sets them first: Graba does so through ExisteRegistro, and
        /// Elimina sets them directly.
        /// </summary>
        string InsUpd;
        string Were;
        /// <summary>
        /// Dtu holds the result of Recupera, and Dtt holds the result of the parameterless
        /// RecuperaTabla. Callers can also set both from outside.
        /// </summary>
        DataTable Dtu;
        DataTable Dtt;

        public string DpCodigo_
        {
            get { return DpCodigo; }
            set { DpCodigo = value; }
        }
        public int DpTipo_
        {
            get { return DpTipo; }
            set { DpTipo = value; }
        }
        public string DpEdificio_
        {
            get { return DpEdificio; }
            set { DpEdificio = value; }
        }
        public string DpNumero_
        {
            get { return DpNumero; }
            set { DpNumero = value; }
        }
        public int DpPiso_
        {
            get { return DpPiso; }
            set { DpPiso = value; }
        }
        public string DpOrientacion_
        {
            get { return DpOrientacion; }
            set { DpOrientacion = value; }
        }
        public int DpDormitorios_
        {
            get { return DpDormitorios; }
            set { DpDormitorios = value; }
        }
        public int DpBaños_
        {
            get { return DpBaños; }
            set { DpBaños = value; }
        }
        public int DpCocina_
        {
            get { return DpCocina; }
            set { DpCocina = value; }
        }
        public int DpTerraza_
        {
            get { return DpTerraza; }
            set { DpTerraza = value; }
        }
        public int DpLiving_
        {
            get { return DpLiving; }
            set { DpLiving = value; }
        }
        public int DpEstado_
        {
            get { return DpEstado; }
            set { DpEstado = value; }
        }
        public int DpComprador_
        {
            get { return DpComprador; }
            set { DpComprador = value; }
        }
        public double DpSuperficie_
        {
            get { return DpSuperficie; }
            set { DpSuperficie = value; }
        }
        public double DpPrecio_
        {
            get { return DpPrecio; }
            set { DpPrecio = value; }
        }
        public DataTable Dtu_
        {
            get { return Dtu; }
            set { Dtu = value; }
        }
        public DataTable Dtt_
        {
            get { return Dtt; }
            set { Dtt = value; }
        }

        /// <summary>
        /// Inserts or updates, depending on whether a row with the current key exists. DpCodigo is
        /// not part of the key, so two saves with the same building, type and number but different
        /// codes write to the same row.
        /// </summary>
        public bool Graba()
        {
            bool Devuelve = true;
            Subruti Graba = new Subruti();
            string sql;
            ExisteRegistro();
            ClassBaseDatos Obj = new ClassBaseDatos();
            sql = Graba.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true);
            Devuelve = Obj.Graba(sql);

            return Devuelve;
        }
        public void Recupera()
        {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            // The filter is the full three-column key, and LlenaClase reads only the first row
            // returned.
            DataTable Dt = ClaseBD.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere() + " ORDER BY DpNumero");
            Dtu = Dt;
            LlenaClase(Dt);

        }
        /// <summary>
        /// Copies the first row into the fields and ignores any later rows. An empty table resets
        /// every field, the key included, so a Graba straight after would target an empty building
        /// and number with type 0. Numeric columns are converted from their text, so an empty or
        /// DBNull value makes Convert throw.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                DpCodigo = Dt.Rows[0]["DpCodigo"].ToString();
                DpTipo = Convert.ToInt32(Dt.Rows[0]["DpTipo"].ToString());
                DpEdificio = Dt.Rows[0]["DpEdificio"].ToString();
                DpNumero = Dt.Rows[0]["DpNumero"].ToString();
                DpPiso = Convert.ToInt32(Dt.Rows[0]["DpPiso"].ToString());
                DpOrientacion = Dt.Rows[0]["DpOrientacion"].ToString();
                DpDormitorios = Convert.ToInt32(Dt.Rows[0]["DpDormitorios"].ToString());
                DpBaños = Convert.ToInt32(Dt.Rows[0]["DpBaños"].ToString());
                DpCocina = Convert.ToInt32(Dt.Rows[0]["DpCocina"].ToString());
                DpTerraza = Convert.ToInt32(Dt.Rows[0]["DpTerraza"].ToString());
                DpLiving = Convert.ToInt32(Dt.Rows[0]["DpLiving"].ToString());
                DpEstado = Convert.ToInt32(Dt.Rows[0]["DpEstado"].ToString());
                DpComprador = Convert.ToInt32(Dt.Rows[0]["DpComprador"].ToString());
                DpPrecio = Convert.ToDouble(Dt.Rows[0]["DpPrecio"].ToString());
                DpSuperficie = Convert.ToDouble(Dt.Rows[0]["DpSuperficie"].ToString());
            }
            else
            {
                DpCodigo = "";
                DpTipo = 0;
                DpEdificio  = "";
                DpNumero = "";
                DpPiso = 0;
                DpOrientacion = "";
                DpDormitorios  = 0 ;
                DpBaños  = 0 ;
                DpCocina  = 0 ;
                DpTerraza  = 0 ;
                DpLiving  = 0 ;
                DpEstado  = 0 ;
                DpComprador  = 0 ;
                DpPrecio = 0 ;
                DpSuperficie = 0 ;
            }
        }

        /// <summary>
        /// Imports a sheet row by row and saves each row through Graba as it goes, so rows before a
        /// failing one stay written. Graba looks up the building, type and number key, so a unit
        /// repeated in the sheet updates the row written earlier instead of adding a new one.
        /// </summary>
        public void CargarDesdeExcel(string ArchExcel,string Hoja)
        {
            Subruti Busca = new Subruti();
            DataTable Dt = Busca.RecuperaHojaExcel(ArchExcel, Hoja);
            // Applied only to the precio and m2 columns. The tipo and piso columns are converted
            // as read, and an empty or non-numeric value there makes Convert.ToInt32 throw and
            // stops the import.
            Busca.LlenaCeroNulo(new string[] { "precio", "m2" }, 0, ref Dt, true);
            for (int f = 0; f < Dt.Rows.Count; f++)
            {
                DpEdificio = Dt.Rows[f]["Edificio"].ToString();
                DpTipo = Convert.ToInt32(Dt.Rows[f]["tipo"].ToString());
                DpNumero = Dt.Rows[f]["nro"].ToString();
                DpPiso = Convert.ToInt32(Dt.Rows[f]["piso"].ToString());
                DpSuperficie = Convert.ToDouble(Dt.Rows[f]["m2"].ToString());
                DpPrecio= Convert.ToDouble(Dt.Rows[f]["precio"].ToString());

                // Fields not in the sheet are reset on every row, so values from a previous row or
                // an earlier Recupera are not saved with this one.
                DpCodigo="";
                DpOrientacion_ = "";
                DpDormitorios_  = 0 ;
                DpBaños_  = 0 ;
                DpCocina_  = 0;
                DpTerraza_  = 0 ;
                DpLiving_  = 0 ;
                DpEstado_  = 0 ;
                DpComprador_  = 0 ;
                Graba();
            }
        }

        /// <summary>
        /// Lists every unit of the building in DpEdificio, by type and then by number, and keeps
        /// the same table in Dtt.
        /// </summary>
        public DataTable RecuperaTabla()
        {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            string filtra = " where  DpEdificio='" + SqlTexto(DpEdificio) + "' ORDER BY DpTipo,DpNumero";
            DataTable Dt = ClaseBD.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + filtra);
            Dtt = Dt;
            return Dt;

        }

        /// <summary>
        /// Units listed for the building in ClassPromDeptos are marked with state 3 in the
        /// in-memory table only, and the database is not changed. The counts and sums of each unit
        /// type are then split by state 3 against every other state.
        /// </summary>
        public DataSet Estadistica()
        {
            // Dt is the same object that is stored in Dtt, so the state 3 marks made below can be
            // seen through Dtt_ afterwards.
            DataTable Dt = RecuperaTabla();
            DataTable DtEs = new DataTable();
            DataSet Ds = new DataSet();

            DtEs.Columns.Add("Tipo", typeof(string));
            DtEs.Columns.Add("Dispon", typeof(Int64));
            DtEs.Columns.Add("Promesdo", typeof(Int64));
            DtEs.Columns.Add("PorVender", typeof(Double));
            DtEs.Columns.Add("Promesado", typeof(double));
            ClassPromDeptos Prom = new ClassPromDeptos();
            Prom.PrEdificio_ = DpEdificio;
            DataTable DtPr = Prom.RecuperaEdif();
            // A listed unit with no match in the building's table is skipped, and only the first
            // match is marked.
            for (int f = 0; f < DtPr.Rows.Count; f++)
            {
                // The unit number is text, so it is quoted in the filter.
                DataRow[] Encuentra = Dt.Select("DpTipo=" + DtPr.Rows[f]["PrTipo"].ToString() + " and DpNumero='" + DtPr.Rows[f]["PrNroDp"].ToString().Replace("'", "''") + "'");
                if (Encuentra.Length > 0) Encuentra[0]["DpEstado"] = 3;
            }
            // One row per unit type of the building: units and sums of price, not promised and promised.
            foreach (DataRow Tipo in new ClassBaseDatos().TablaCombo(TbVir.TipoDp.ToString(), "").Rows)
            {
                string DeTipo = "DpTipo=" + Tipo["COD"];
                // A type with no units in this building gets no summary row.
                if (Dt.Select(DeTipo).Length == 0) continue;
                Double[] Valor = new Double[4];
                // Count gives 0 when no rows match, but Sum gives DBNull, whose empty text fails
                // TryParse and leaves 0. For example, a type with units priced 100, 200 and 300,
                // where only the 300 unit is in state 3, gives 2, 1, 300 and 300.
                Double.TryParse(Dt.Compute("count(DpPrecio)", DeTipo + " and DpEstado<>3").ToString(), out Valor[0]);
                Double.TryParse(Dt.Compute("count(DpPrecio)", DeTipo + " and DpEstado=3").ToString(), out Valor[1]);
                Double.TryParse(Dt.Compute("Sum(DpPrecio)", DeTipo + " and DpEstado<>3").ToString(), out Valor[2]);
                Double.TryParse(Dt.Compute("Sum(DpPrecio)", DeTipo + " and DpEstado=3").ToString(), out Valor[3]);
                // Values go in column order: the DES text, the two counts cast back to whole
                // numbers, and then the two sums.
                DtEs.Rows.Add(Tipo["DES"], (Int64)Valor[0], (Int64)Valor[1], Valor[2], Valor[3]);
            }
            Ds.Tables.Add(DtEs);
            return Ds;

        }

        /// <summary>
        /// Gives the same listing for a given building and type, sorted by number, and leaves Dtt
        /// unchanged. Type text that fails to parse filters on type 0.
        /// </summary>
        public DataTable RecuperaTabla(string Edificio,string Tipo)
        {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            int NroTipo;
            int.TryParse(Tipo, out NroTipo);
            string filtra =" where  DpEdificio='" + SqlTexto(Edificio) + "' and DpTipo="+ NroTipo.ToString() + " ORDER BY DpNumero";
            DataTable Dt = ClaseBD.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + filtra);
            return Dt;

        }

        /// <summary>
        /// A row matching the current key selects UPDATE with that key as the clause; no match
        /// selects INSERT with an empty clause.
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
            return  " WHERE  DpEdificio='" + SqlTexto(DpEdificio)+"' and DpTipo="+DpTipo.ToString()+" and DpNumero='"+SqlTexto(DpNumero)+"'";

        }

        /// <summary>
        /// Doubles each single quote so the text stays inside its quotes; for example, A'1 becomes
        /// A''1. Null stays null, and string concatenation turns it into an empty value between the
        /// quotes.
        /// </summary>
        private static string SqlTexto(string Valor)
        {
            return Valor == null ? null : Valor.Replace("'", "''");
        }

        /// <summary>
        /// Deletes the row with the current three-part key and returns false when EliminaRegistro
        /// reports a failure.
        /// </summary>
        public bool Elimina()
        {
            bool Devuelve = true;
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();

            ClassBaseDatos Obj = new ClassBaseDatos();
            if (!Obj.EliminaRegistro(Tabla, Were))
            { Devuelve = false; }
            return Devuelve;
        }

        private string[,] ISqlStr(string Cual)
        {
            Subruti Graba = new Subruti();


            // Fifteen rows, one per column, with the column name, the value as text and the type
            // tag in that order. ToString is called on each string field; they start empty.
            string[,] Mat = new string[15, 3];

            Mat[0, 0] = "DpCodigo"; Mat[0, 1] = DpCodigo.ToString(); Mat[0, 2] = Graba.CampoTipo(DpCodigo.GetType().ToString());
            Mat[1, 0] = "DpTipo"; Mat[1, 1] = DpTipo.ToString(); Mat[1, 2] = Graba.CampoTipo(DpTipo.GetType().ToString());
            Mat[2, 0] = "DpEdificio"; Mat[2, 1] = DpEdificio.ToString(); Mat[2, 2] = Graba.CampoTipo(DpEdificio.GetType().ToString());
            Mat[3, 0] = "DpNumero"; Mat[3, 1] = DpNumero.ToString(); Mat[3, 2] = Graba.CampoTipo(DpNumero.GetType().ToString());
            Mat[4, 0] = "DpPiso"; Mat[4, 1] = DpPiso.ToString(); Mat[4, 2] = Graba.CampoTipo(DpPiso.GetType().ToString());
            Mat[5, 0] = "DpOrientacion"; Mat[5, 1] = DpOrientacion.ToString(); Mat[5, 2] = Graba.CampoTipo(DpOrientacion.GetType().ToString());
            Mat[6, 0] = "DpDormitorios"; Mat[6, 1] = DpDormitorios.ToString(); Mat[6, 2] = Graba.CampoTipo(DpDormitorios.GetType().ToString());
            Mat[7, 0] = "DpBaños"; Mat[7, 1] = DpBaños.ToString(); Mat[7, 2] = Graba.CampoTipo(DpBaños.GetType().ToString());
            Mat[8, 0] = "DpCocina"; Mat[8, 1] = DpCocina.ToString(); Mat[8, 2] = Graba.CampoTipo(DpCocina.GetType().ToString());
            Mat[9, 0] = "DpTerraza"; Mat[9, 1] = DpTerraza.ToString(); Mat[9, 2] = Graba.CampoTipo(DpTerraza.GetType().ToString());
            Mat[10, 0] = "DpLiving"; Mat[10, 1] = DpLiving.ToString(); Mat[10, 2] = Graba.CampoTipo(DpLiving.GetType().ToString());
            Mat[11, 0] = "DpEstado"; Mat[11, 1] = DpEstado.ToString(); Mat[11, 2] = Graba.CampoTipo(DpEstado.GetType().ToString());
            Mat[12, 0] = "DpComprador"; Mat[12, 1] = DpComprador.ToString(); Mat[12, 2] = Graba.CampoTipo(DpComprador.GetType().ToString());
            Mat[13, 0] = "DpPrecio"; Mat[13, 1] = DpPrecio.ToString(); Mat[13, 2] = Graba.CampoTipo(DpPrecio.GetType().ToString());
            Mat[14, 0] = "DpSuperficie"; Mat[14, 1] = DpSuperficie.ToString(); Mat[14, 2] = Graba.CampoTipo(DpSuperficie.GetType().ToString());
            return Mat;
        }

        /// <summary>
        /// Returns the unit numbers of the current building and type for a list, with no ORDER BY
        /// given.
        /// </summary>
        public DataTable CboNros()
        {
            ClassBaseDatos Busca = new ClassBaseDatos();
            StringBuilder sql = new StringBuilder("Select DpNumero from " + Tabla + " where DpEdificio='" + SqlTexto(DpEdificio) + "' and DpTipo=" + DpTipo);
            DataTable Dt = Busca.TablaConFiltro(Tabla, sql.ToString());
            return Dt;
        }
    }
}
