/*
 * Keeps one company's bank account settings in the BancosConfig table and supports matching
 * accounting movements against bank statements. The fields hold the current account. RecuperaCta
 * loads the account by BcEmpresa and BcCtaContable, and Graba writes it back, after ExisteRegistro
 * picks insert or update. For reconciliation, set Año, BcCtaContable, Cartola and Mostrar first.
 * RecuperaMovtos then reads the account's movements from both CompNoConcil and Comprobantes, and
 * CartConciliadas builds per-statement totals with running balances. GrabaCartola and
 * GrabaCartoladBF stamp a statement number onto matching movement rows.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;

namespace Departamentos
{
    class ClassLibroBanco
    {
        private String Tabla = "BancosConfig";
        private bool DBF;
        private int BcCliente;
        private int BcEmpresa;
        private string BcNroCta;
        private string BcEjecutivo;
        private string BcTelefono;
        private string BcCorreo;
        private string BcDireccion;
        private string BcComuna;
        private string Bcsucursal;
        private int BcCodigo;
        private int BcCtaContable;
        /// <summary>
        /// Set by ExisteRegistro and read by Graba: the write kind, INSERT or UPDATE, and its where
        /// clause, which is empty for an insert.
        /// </summary>
        private string InsUpd;
        private string Were;
        /// <summary>
        /// Last table read from BancosConfig. RecuperaCuentas stores all of the company's accounts
        /// here, with an added BancoNomb column. RecuperaCta stores the single matching account,
        /// whose first row LlenaClase copies into the fields.
        /// </summary>
        private DataTable DtDbf;
        /// <summary>
        /// Bank code table loaded once in the constructor; NombreBco looks names up in it by
        /// BcCodigo.
        /// </summary>
        private DataTable DtCodBcos;
        /// <summary>
        /// Movements from the last RecuperaMovtos call, with reordered columns and the added Ok
        /// column.
        /// </summary>
        private DataTable DtMov;
        /// <summary>
        /// Built by CartConciliadas: table Cartola holds the movements of the current statement,
        /// and table Cartolas holds per-statement totals with a running balance.
        /// </summary>
        private DataSet DsCartsConc;
        /// <summary>
        /// Year text placed as-is into every movement query as cbtAño; GrabaCartola also compares
        /// the emission year with it to choose the target table.
        /// </summary>
        private String Año;
        private int Cartola;
        /// <summary>
        /// Filter selector read by RecuperaMovtos. Index 1 selects movements with no statement
        /// (cbtCartola=0); otherwise index 2 selects those of Cartola; otherwise no statement
        /// filter applies. Index 0 is not consulted there.
        /// </summary>
        private bool[] Mostrar = { true, false, false };
        public int BcEmpresa_
        {
            get { return BcEmpresa; }
            set { BcEmpresa = value; }
        }
        public string BcNroCta_
        {
            get { return BcNroCta; }
            set { BcNroCta = value; }
        }
        public string BcEjecutivo_
        {
            get { return BcEjecutivo; }
            set { BcEjecutivo = value; }
        }
        public string BcTelefono_
        {
            get { return BcTelefono; }
            set { BcTelefono = value; }
        }
        public string BcCorreo_
        {
            get { return BcCorreo; }
            set { BcCorreo = value; }
        }
        public string BcDireccion_
        {
            get { return BcDireccion; }
            set { BcDireccion = value; }
        }
        public string BcComuna_
        {
            get { return BcComuna; }
            set { BcComuna = value; }
        }
        public string Bcsucursal_
        {
            get { return Bcsucursal; }
            set { Bcsucursal = value; }
        }
        public int BcCodigo_
        {
            get { return BcCodigo; }
            set { BcCodigo = value; }
        }
        public int BcCtaContable_
        {
            get { return BcCtaContable; }
            set { BcCtaContable = value; }
        }
        public DataTable DtMov_
        {
            get { return DtMov; }
        }
        public DataTable DtDbf_
        {
            get { return DtDbf; }
        }
        public String Año_
        {
            get { return Año; }
            set { Año = value; }
        }
        public bool[] Mostrar_
        {
            get { return Mostrar; }
            set { Mostrar = value; }
        }
        public int Cartola_
        {
            get { return Cartola; }
            set { Cartola = value; }
        }
        public DataSet DsCartsConc_
        {
            get { return DsCartsConc; }
        }
        /// <summary>
        /// The company comes from ClassParametros.RutCliente, so every query of this instance is
        /// scoped to it. The bank code table is read here so NombreBco needs no further queries.
        /// </summary>
        public ClassLibroBanco(bool Dbf)
        {
            DBF = Dbf;
            BcEmpresa = ClassParametros.RutCliente;
            ClassBancos Banco = new ClassBancos();
            DtCodBcos = Banco.RecuperaTabla();
        }
        /// <summary>
        /// DevuelveWere(true) leaves out the ledger account filter, so this returns every account
        /// of the company, each with its bank name added. It also replaces DtDbf.
        /// </summary>
        public DataTable RecuperaCuentas()
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            DataTable Dt = DB.TablaConFiltro(Tabla, ("Select * from " + Tabla + DevuelveWere(true)));
            Dt.Columns.Add("BancoNomb", typeof(string));
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                // A code with no match in DtCodBcos gets an empty name.
                Dt.Rows[i]["BancoNomb"] = NombreBco(Dt.Rows[i]["BcCodigo"].ToString());
            }
            DtDbf = Dt;
            return Dt;
        }
        /// <summary>
        /// BcCtaContable must be set first. If no row matches, LlenaClase leaves the account fields
        /// empty and zero.
        /// </summary>
        public DataTable RecuperaCta()
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            DataTable Dt = DB.TablaConFiltro(Tabla, ("Select * from " + Tabla + DevuelveWere(false)));
            DtDbf = Dt;
            LlenaClase(false);
            return Dt;
        }
        /// <summary>
        /// With limpia true, resets the account fields. With false, it resets them first and then
        /// fills them from DtDbf's first row, so a missing row still leaves them cleared. BcEmpresa
        /// is never touched.
        /// </summary>
        private void LlenaClase(bool limpia)
        {
            if (limpia)
            {
                BcCliente = 0;
                BcNroCta = "";
                BcEjecutivo = "";
                BcTelefono = "";
                BcCorreo = "";
                BcDireccion = "";
                BcComuna = "";
                Bcsucursal = "";
                BcCodigo = 0;
                BcCtaContable = 0;
            }
            else
            {
                LlenaClase(true);
                if (DtDbf.Rows.Count > 0)
                {
                    // TryParse writes 0 when the text is not an integer, so a DBNull, whose text
                    // is empty, becomes 0.
                    Int32.TryParse(DtDbf.Rows[0]["BcCliente"].ToString(), out BcCliente);
                    BcNroCta = DtDbf.Rows[0]["BcNroCta"].ToString().Trim();
                    BcEjecutivo = DtDbf.Rows[0]["BcEjecutivo"].ToString().Trim();
                    BcTelefono = DtDbf.Rows[0]["BcTelefono"].ToString().Trim();
                    BcCorreo = DtDbf.Rows[0]["BcCorreo"].ToString().Trim();
                    BcDireccion = DtDbf.Rows[0]["BcDireccion"].ToString().Trim();
                    BcComuna = DtDbf.Rows[0]["BcComuna"].ToString().Trim();
                    Bcsucursal = DtDbf.Rows[0]["Bcsucursal"].ToString().Trim();
                    Int32.TryParse(DtDbf.Rows[0]["BcCodigo"].ToString(), out BcCodigo);
                    Int32.TryParse(DtDbf.Rows[0]["BcCtaContable"].ToString(), out BcCtaContable);
                }
            }
        }
        /// <summary>
        /// Builds a code/description list with one row per bank account. For example, ledger
        /// account 1101 whose PLCUENT name is Banco gives Cod 1101 and Des "1101 Banco". Calling
        /// RecuperaCuentas also replaces DtDbf.
        /// </summary>
        public DataTable BcosCtaContable()
        {
            DataTable Dtt = new DataTable();
            Dtt.Columns.Add("Cod", typeof(int));
            Dtt.Columns.Add("Des", typeof(string));
            DataTable Dt = RecuperaCuentas();
            ClassBaseDatos DB = new ClassBaseDatos();
            // Reused two-slot buffer: the account code and its name looked up in PLCUENT.
            string[] Cod = { "", "" };
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                Cod[0] = Dt.Rows[i]["BcCtaContable"].ToString();
                Cod[1] = DB.Nombres(Tablas.PLCUENT.ToString(), Cod[0]).Trim();
                Dtt.Rows.Add(Cod[0], Cod[0] + " " + Cod[1]);
            }
            return Dtt;
        }
        /// <summary>
        /// Todas true filters by company only; false also filters by ledger account. For example,
        /// BcEmpresa 76 and BcCtaContable 1101 give " where BcEmpresa=76 and BcCtaContable=1101".
        /// </summary>
        private string DevuelveWere(bool Todas)
        {
            string Were = " where BcEmpresa=" + BcEmpresa;
            if (!Todas)
            {
                Were = " where BcEmpresa=" + BcEmpresa + " and BcCtaContable=" + BcCtaContable;
            }
            return Were;
        }
        /// <summary>
        /// Returns BcNombre from the first DtCodBcos row whose BcCodigo equals Codigo, or an empty
        /// string when none matches.
        /// </summary>
        public string NombreBco(String Codigo)
        {
            string Nombre = "";
            DataRow[] Drl = DtCodBcos.Select("BcCodigo=" + Codigo);
            if (Drl.Length > 0)
            {
                Nombre = Drl[0]["BcNombre"].ToString();
            }
            return Nombre;
        }
        /// <summary>
        /// Stamps one movement with the current Cartola and returns Db.Graba's result. The row is
        /// matched by company, year, account, type, number, debit, credit and line.
        /// </summary>
        public bool GrabaCartola(DataRow Dr)
        {
            ClassBaseDatos Db = new ClassBaseDatos();
            StringBuilder SqlStr = new StringBuilder("update ");
            // A movement emitted in the year held by Año is updated in Comprobantes; a movement
            // from any other year is updated in CompNoConcil.
            if (Convert.ToDateTime(Dr["cbtFechaEmi"].ToString()).Year.ToString() == Año)
            {
                SqlStr.Append(Tablas.Comprobantes.ToString());
            }
            else
            {
                SqlStr.Append(Tablas.CompNoConcil.ToString());
            }
            SqlStr.Append(" set cbtCartola=" + Cartola + " where");
            SqlStr.Append(" cbtEmpresa=" + BcEmpresa + " and cbtAño=" + Año + " and cbtCuenta=" + BcCtaContable);
            SqlStr.Append(" and cbtTipo=" + Dr["cbtTipo"].ToString() + " and cbtNumero=" + Dr["cbtNumero"].ToString());
            SqlStr.Append(" and cbtDebe=" + Dr["cbtDebe"].ToString() + " and cbtHaber=" + Dr["cbtHaber"].ToString());
            SqlStr.Append(" and cbtLinea=" + Dr["cbtLinea"].ToString());
            return Db.Graba(SqlStr.ToString());
        }
        /// <summary>
        /// Parses Valor as a decimal in the current culture. On success it returns the number in
        /// invariant form for SQL text: for example, "1.234,5" under a culture with comma decimals
        /// becomes "1234.5". Empty or unparsable input returns false, with Texto left empty.
        /// </summary>
        private static bool Numero(object Valor, out string Texto)
        {
            decimal Num;
            Texto = "";
            if (!decimal.TryParse(Convert.ToString(Valor).Trim(), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture, out Num))
            {
                return false;
            }
            Texto = Num.ToString(CultureInfo.InvariantCulture);
            return true;
        }
        /// <summary>
        /// Stamps a movement with the statement number carried by an imported row that has columns
        /// CARTOL, MOVIMI, DEPOSI, GIROS, CHEQUE and NOMBRE. Only Comprobantes is updated. If any
        /// numeric column fails to parse, it returns false before touching the database.
        /// </summary>
        public bool GrabaCartoladBF(DataRow Dr)
        {
            string Cartol, Movimi, Deposi, Giros, Cheque;
            // The check stops at the first column that is not a number.
            if (!Numero(Dr["CARTOL"], out Cartol) || !Numero(Dr["MOVIMI"], out Movimi)
                || !Numero(Dr["DEPOSI"], out Deposi) || !Numero(Dr["GIROS"], out Giros)
                || !Numero(Dr["CHEQUE"], out Cheque))
            {
                return false;
            }
            ClassBaseDatos Db = new ClassBaseDatos();
            StringBuilder SqlStr = new StringBuilder("update " + Tablas.Comprobantes.ToString());
            SqlStr.Append(" set cbtCartola=" + Cartol + " where");
            SqlStr.Append(" cbtEmpresa=" + BcEmpresa + " and cbtAño=" + Año + " and cbtCuenta=" + BcCtaContable);
            SqlStr.Append(" and cbtNumero=" + Movimi);
            SqlStr.Append(" and cbtDebe=" + Deposi + " and cbtHaber=" + Giros);
            // Length is measured on the raw trimmed text. Under five characters, cbtDocum must
            // equal the number; otherwise the last five characters of cbtDocum are compared with
            // it.
            if (Dr["CHEQUE"].ToString().Trim().Length < 5)
            {
                SqlStr.Append(" and cbtDocum=" + Cheque);
            }
            else
            {
                SqlStr.Append(" and right(cbtDocum,5)=" + Cheque);
            }
            // The name matches as a substring; single quotes are doubled so the SQL literal stays
            // well formed.
            SqlStr.Append(" and cbtNombre LIKE '%" + Dr["NOMBRE"].ToString().Trim().Replace("'", "''") + "%'");
            return Db.Graba(SqlStr.ToString());
        }
        /// <summary>
        /// Needs Año, BcCtaContable and Mostrar set first, plus Cartola when Mostrar[2] selects.
        /// Reads matching rows from CompNoConcil and then from Comprobantes, fills empty amounts
        /// and statement numbers with zero, and reorders the columns for display. It keeps the
        /// result in DtMov and refreshes DsCartsConc through CartConciliadas.
        /// </summary>
        public DataTable RecuperaMovtos()
        {
            Subruti Sub = new Subruti();
            ClassBaseDatos DB = new ClassBaseDatos();
            string Sqlstr = " select * from CompNoConcil";
            StringBuilder Where = new StringBuilder(" where");
            Where.Append(" cbtEmpresa=" + BcEmpresa + " and cbtAño=" + Año + " and cbtCuenta=" + BcCtaContable);
            // When both flags are true, Mostrar[1] takes precedence over Mostrar[2].
            if (Mostrar[1])
            {
                Where.Append(" and cbtCartola=0");
            }
            else if (Mostrar[2])
            {
                Where.Append(" and cbtCartola=" + Cartola);
            }
            // The ORDER BY is part of Where, so both queries below share the same sort.
            Where.Append(" order by cbtFechaEmi,cbtTipo,cbtNumero,cbtLinea");
            DataTable Dt = DB.TablaConFiltro("Comprobantes", (Sqlstr + Where.ToString()));
            Sqlstr = " select * from Comprobantes";
            // Same where clause and sort as the query above. Dt is passed by reference, so this
            // query targets the table already holding the CompNoConcil rows.
            DB.TablaConFiltro("Comprobantes", (Sqlstr + Where.ToString()), ref Dt);
            Sub.LlenaCeroNulo(new string[] { "cbtDebe", "cbtHaber", "cbtCartola" }, 0, ref Dt, true);
            Sub.LlenaCeroEspacio(new string[] { "cbtDebe", "cbtHaber", "cbtCartola" }, 0, ref Dt, true);
            // Display order is document, emission and due dates, debit, credit, the new Ok column,
            // name, type and number; all other columns follow.
            Dt.Columns["cbtDocum"].SetOrdinal(0);
            Dt.Columns["cbtFechaEmi"].SetOrdinal(1);
            Dt.Columns["cbtFechaVen"].SetOrdinal(2);
            Dt.Columns["cbtDebe"].SetOrdinal(3);
            Dt.Columns["cbtHaber"].SetOrdinal(4);
            // Ok has no default value, so every row starts with DBNull in this column.
            Dt.Columns.Add("Ok", typeof(bool)).SetOrdinal(5);
            Dt.Columns["cbtNombre"].SetOrdinal(6);
            Dt.Columns["cbtTipo"].SetOrdinal(7);
            Dt.Columns["cbtNumero"].SetOrdinal(8);
            DtMov = Dt;
            CartConciliadas();
            return Dt;
        }
        /// <summary>
        /// Movements of the given statement from both tables, without the zero filling or column
        /// reordering that RecuperaMovtos applies.
        /// </summary>
        public DataTable MovConcil(int CartolaNro)
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            string Sqlstr = " select * from CompNoConcil";
            StringBuilder Where = new StringBuilder(" where");
            Where.Append(" cbtEmpresa=" + BcEmpresa + " and cbtAño=" + Año + " and cbtCuenta=" + BcCtaContable);
            Where.Append(" and cbtCartola=" + CartolaNro);
            DataTable Dt = DB.TablaConFiltro("CompNoConcil", (Sqlstr + Where.ToString()));
            Sqlstr = " select * from Comprobantes";
            DB.TablaConFiltro("Comprobantes", (Sqlstr + Where.ToString()), ref Dt);
            return Dt;
        }
        /// <summary>
        /// Maps MovConcil's rows to a print layout and returns them sorted by deposit, then by
        /// withdrawal, both ascending.
        /// </summary>
        public DataTable MovConcImpresion(int CartolaNro)
        {
            DataTable Mov = MovConcil(CartolaNro);
            DataTable DtConc = new DataTable();
            DtConc.Columns.Add("CHEQUE", typeof(int));
            DtConc.Columns.Add("FECHAE", typeof(DateTime));
            DtConc.Columns.Add("NOMBRE", typeof(string));
            DtConc.Columns.Add("DEPOSI", typeof(long));
            DtConc.Columns.Add("GIROS", typeof(long));
            DtConc.Columns.Add("MOVIMI", typeof(int));
            DtConc.Columns.Add("CARTOL", typeof(int));
            DataRow Dr;
            int Cheque;
            for (int i = 0; i < Mov.Rows.Count; i++)
            {
                Dr = DtConc.NewRow();
                // A movement with no document number prints 0 as its cheque.
                int.TryParse(Mov.Rows[i]["cbtDocum"].ToString(), out Cheque);
                Dr["CHEQUE"] = Cheque;
                Dr["FECHAE"] = Mov.Rows[i]["cbtFechaEmi"].ToString();
                Dr["NOMBRE"] = Mov.Rows[i]["cbtNombre"].ToString();
                Dr["DEPOSI"] = Mov.Rows[i]["cbtDebe"].ToString();
                Dr["GIROS"] = Mov.Rows[i]["cbtHaber"].ToString();
                Dr["MOVIMI"] = Mov.Rows[i]["cbtNumero"].ToString();
                Dr["CARTOL"] = Mov.Rows[i]["cbtCartola"].ToString();
                DtConc.Rows.Add(Dr);
            }
            DataView DV = new DataView(DtConc);
            DV.Sort = "DEPOSI asc, GIROS asc";
            DataTable Dtt = DV.ToTable();
            return Dtt;
        }
        /// <summary>
        /// Fills DsCartsConc with two tables. Cartola holds the current statement's movements from
        /// both tables. Cartolas holds one row per statement number above zero, with summed Debe
        /// and haber and a running Saldo.
        /// </summary>
        public void CartConciliadas()
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            DataSet Ds = new DataSet();
            string Sqlstr = " select * from CompNoConcil";
            StringBuilder Where = new StringBuilder(" where");
            Where.Append(" cbtEmpresa=" + BcEmpresa + " and cbtAño=" + Año + " and cbtCuenta=" + BcCtaContable);
            Where.Append(" and cbtCartola=" + Cartola);
            DataTable Dt = DB.TablaConFiltro("CompNoConcil", (Sqlstr + Where.ToString()));
            Sqlstr = " select * from Comprobantes";
            DB.TablaConFiltro("Comprobantes", (Sqlstr + Where.ToString()), ref Dt);

            Sqlstr = " select cbtCartola,sum(cbtDebe) as Debe,sum(cbtHaber) as haber from Comprobantes";
            Where = new StringBuilder(" where");
            Where.Append(" cbtEmpresa=" + BcEmpresa + " and cbtAño=" + Año + " and cbtCuenta=" + BcCtaContable);
            // This where, group by and order by text is reused unchanged for the CompNoConcil sums
            // below.
            Where.Append(" and cbtCartola >0 " + " GROUP BY cbtCartola" + " order by cbtCartola desc");
            DataTable DtTmp = DB.TablaConFiltro("Comprobantes", (Sqlstr + Where.ToString()));
            DtTmp.Columns.Add("Saldo", typeof(Int64));
            Sqlstr = " select cbtCartola,sum(cbtDebe) as Debe,sum(cbtHaber) as haber from CompNoConcil";
            DataTable Dt1 = DB.TablaConFiltro("CompNoConcil", (Sqlstr + Where.ToString()));
            DataRow[] Drl;
            DataRow Dr;
            // Merges CompNoConcil sums into DtTmp: an existing statement gets both sums added, and
            // a new one gets its own row. For example, statement 3 with Debe 500 in Comprobantes
            // and 200 in CompNoConcil ends at 700.
            for (int i = 0; i < Dt1.Rows.Count; i++)
            {
                Drl = DtTmp.Select("cbtCartola=" + Dt1.Rows[i]["cbtCartola"].ToString());
                if (Drl.Length > 0)
                {
                    Drl[0]["Debe"] = Convert.ToInt64(Drl[0]["Debe"].ToString()) + Convert.ToInt64(Dt1.Rows[i]["Debe"].ToString());
                    Drl[0]["haber"] = Convert.ToInt64(Drl[0]["haber"].ToString()) + Convert.ToInt64(Dt1.Rows[i]["haber"].ToString());
                }
                else
                {
                    Dr = DtTmp.NewRow();
                    Dr["cbtCartola"] = Convert.ToInt64(Dt1.Rows[i]["cbtCartola"].ToString());
                    Dr["Debe"] = Convert.ToInt64(Dt1.Rows[i]["Debe"].ToString());
                    Dr["haber"] = Convert.ToInt64(Dt1.Rows[i]["haber"].ToString());
                    DtTmp.Rows.Add(Dr);
                }
            }
            DataView DV = new DataView(DtTmp);
            DV.Sort = "cbtCartola desc";
            Int64 Saldo = 0;
            // Walking the descending view from its end visits statements from the lowest number
            // up, so Saldo accumulates Debe minus haber in ascending order. For example, statement
            // 1 (Debe 1000, haber 300) and statement 2 (Debe 0, haber 200) get Saldo 700 and 500.
            for (int i = DV.Count - 1; i >= 0; i--)
            {
                Saldo = Saldo + Convert.ToInt64(DV[i]["Debe"].ToString());
                Saldo = Saldo + (Convert.ToInt64(DV[i]["haber"].ToString()) * -1);
                DV[i]["Saldo"] = Saldo;
            }
            // ToTable keeps the view's descending order, so the highest statement number comes
            // first.
            DataTable DtCartola = DV.ToTable();
            Dt.TableName = "Cartola";
            DtCartola.TableName = "Cartolas";
            Ds.Tables.Add(Dt);
            Ds.Tables.Add(DtCartola);
            DsCartsConc = Ds;
        }
        /// <summary>
        /// Writes the current field values to BancosConfig and returns DB.Graba's result. It
        /// updates when a row for this company and ledger account exists, and inserts otherwise.
        /// </summary>
        public bool Graba()
        {
            bool Ok = true;
            ExisteRegistro();
            Subruti Sub = new Subruti();
            ClassBaseDatos DB = new ClassBaseDatos();
            Ok = DB.Graba(Sub.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            return Ok;
        }
        /// <summary>
        /// Sets InsUpd and Were for Graba. The key is company plus ledger account, so BcCtaContable
        /// must be set before saving.
        /// </summary>
        private bool ExisteRegistro()
        {
            bool existe = false;
            ClassBaseDatos DB = new ClassBaseDatos();
            StringBuilder SqlStr = new StringBuilder("SELECT COUNT(BcEmpresa) FROM " + Tabla);
            SqlStr.Append(" where BcEmpresa=" + BcEmpresa + " and BcCtaContable=" + BcCtaContable);
            existe = DB.ExisteRegistro(SqlStr.ToString());
            if (!existe)
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }
            else
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = " where BcEmpresa=" + BcEmpresa + " and BcCtaContable=" + BcCtaContable;
            }
            return existe;
        }
        /// <summary>
        /// Builds the column list for Sub.SqlGraba: each of the 11 rows holds a column name, the
        /// value as text, and the tag CampoTipo returns for that field's .NET type. Each string
        /// field is read with ToString and so must be non-null; LlenaClase or the setters supply
        /// it.
        /// </summary>
        private string[,] ISqlStr(string Cual)
        {
            Subruti Sub = new Subruti();
            string[,] Tipo = new string[11,3]; {
                Tipo[0, 0] = "BcCliente";
                Tipo[0, 1] = BcCliente.ToString();
                Tipo[0, 2] = Sub.CampoTipo(BcCliente.GetType().ToString());
                Tipo[1, 0] = "BcEmpresa";
                Tipo[1, 1] = BcEmpresa.ToString();
                Tipo[1, 2] = Sub.CampoTipo(BcEmpresa.GetType().ToString());
                Tipo[2, 0] = "BcNroCta";
                Tipo[2, 1] = BcNroCta.ToString();
                Tipo[2, 2] = Sub.CampoTipo(BcNroCta.GetType().ToString());
                Tipo[3, 0] = "BcEjecutivo";
                Tipo[3, 1] = BcEjecutivo.ToString();
                Tipo[3, 2] = Sub.CampoTipo(BcEjecutivo.GetType().ToString());
                Tipo[4, 0] = "BcTelefono";
                Tipo[4, 1] = BcTelefono.ToString();
                Tipo[4, 2] = Sub.CampoTipo(BcTelefono.GetType().ToString());
                Tipo[5, 0] = "BcCorreo";
                Tipo[5, 1] = BcCorreo.ToString();
                Tipo[5, 2] = Sub.CampoTipo(BcCorreo.GetType().ToString());
                Tipo[6, 0] = "BcDireccion";
                Tipo[6, 1] = BcDireccion.ToString();
                Tipo[6, 2] = Sub.CampoTipo(BcDireccion.GetType().ToString());
                Tipo[7, 0] = "BcComuna";
                Tipo[7, 1] = BcComuna.ToString();
                Tipo[7, 2] = Sub.CampoTipo(BcComuna.GetType().ToString());
                Tipo[8, 0] = "Bcsucursal";
                Tipo[8, 1] = Bcsucursal.ToString();
                Tipo[8, 2] = Sub.CampoTipo(Bcsucursal.GetType().ToString());
                Tipo[9, 0] = "BcCodigo";
                Tipo[9, 1] = BcCodigo.ToString();
                Tipo[9, 2] = Sub.CampoTipo(BcCodigo.GetType().ToString());
                Tipo[10, 0] = "BcCtaContable";
                Tipo[10, 1] = BcCtaContable.ToString();
                Tipo[10, 2] = Sub.CampoTipo(BcCtaContable.GetType().ToString());
            }
            return Tipo;
        }
    }
}
