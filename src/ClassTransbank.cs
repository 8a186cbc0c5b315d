/*
 * Stores eight account numbers per company and branch in the Transbank table and loads them back.
 * TbEmpresa and TbSucursal feed LlenaWere, which writes the shared Were filter that Elimina,
 * ExisteRegistro, Recupera and RecuperaSuc append to their SQL. Graba first calls ExisteRegistro,
 * which leaves InsUpd and Were set for an UPDATE or an INSERT. It then hands them, with the
 * ISqlStr field matrix, to SqlGraba. Reads go through Llenaclase, which copies one row's accounts
 * into the fields and leaves the two key fields alone.
 */
using System.Linq;
using System.Text;
using System.Data;

namespace Departamentos
{
    class ClassTransbank
    {
        /// <summary>
        /// TbEmpresa and TbSucursal form the record key; they are set only by callers, and each
        /// filter LlenaWere builds starts from TbEmpresa.
        /// </summary>
        private int TbEmpresa;
        private int TbSucursal;
        private int TbCtaEfec;
        private int TbCtaBco;
        private int TbCtaTdebito;
        private int TbCtaTcredito;
        private int TbCtaTComision;
        private int TbCtaCredito;
        private int TbCtaClieFact;
        private int TbCtaClieBole;
        public int TbEmpresa_
        {
            get { return TbEmpresa; }
            set { TbEmpresa = value; }
        }
        public int TbSucursal_
        {
            get { return TbSucursal; }
            set { TbSucursal = value; }
        }
        public int TbCtaEfec_
        {
            get { return TbCtaEfec; }
            set { TbCtaEfec = value; }
        }
        public int TbCtaBco_
        {
            get { return TbCtaBco; }
            set { TbCtaBco = value; }
        }
        public int TbCtaTdebito_
        {
            get { return TbCtaTdebito; }
            set { TbCtaTdebito = value; }
        }
        public int TbCtaTcredito_
        {
            get { return TbCtaTcredito; }
            set { TbCtaTcredito = value; }
        }
        public int TbCtaTComision_
        {
            get { return TbCtaTComision; }
            set { TbCtaTComision = value; }
        }
        public int TbCtaCredito_
        {
            get { return TbCtaCredito; }
            set { TbCtaCredito = value; }
        }
        public int TbCtaClieFact_
        {
            get { return TbCtaClieFact; }
            set { TbCtaClieFact = value; }
        }
        public int TbCtaClieBole_
        {
            get { return TbCtaClieBole; }
            set { TbCtaClieBole = value; }
        }
        string Tabla = "Transbank";
        /// <summary>
        /// InsUpd and Were are shared between methods: ExisteRegistro and Elimina set them and
        /// Graba reads them right after, so the order of calls matters.
        /// </summary>
        string InsUpd = "";
        string Were = "";
        public bool Elimina()
        {
            bool retorno = true;
            InsUpd = TipoGrabacion.DELETE.ToString();
            // Filters on both company and branch, so only that branch's row is targeted; the
            // result is whatever EliminaRegistro reports.
            LlenaWere(false, true);
            ClassBaseDatos Bd = new ClassBaseDatos();
            retorno = Bd.EliminaRegistro(Tabla, Were);
            return retorno;
        }
        string ExisteRegistro()
        {
            // Devuelve INSERT o UPDATE segun exista o no el registro
            LlenaWere(false, true);
            ClassBaseDatos Bd = new ClassBaseDatos();
            // Counts rows matching company and branch. A match keeps the filter for an UPDATE;
            // otherwise Were is cleared, since an INSERT takes no WHERE clause.
            if (Bd.ExisteRegistro("SELECT COUNT(TbSucursal) FROM " + Tabla + Were))
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
            }
            else
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }
            return InsUpd;
        }
        public bool Existe()
        {
            // True only when the check picked UPDATE; as a side effect InsUpd and Were are left
            // set the way Graba would need them.
            bool retorno = ExisteRegistro() == TipoGrabacion.UPDATE.ToString();
            return retorno;
        }
        public bool Graba()
        {
            bool retorno = true;
            // Must run before SqlGraba: it chooses INSERT or UPDATE and sets Were, which stays
            // empty for an INSERT.
            ExisteRegistro();
            Subruti Sub = new Subruti();
            ClassBaseDatos Bd = new ClassBaseDatos();
            retorno = Bd.Graba(Sub.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            return retorno;
        }
        string[,] ISqlStr(string Cual)
        {
            Subruti S = new Subruti();
            // One row per field, holding the column name, the value text and the code CampoTipo
            // gives for the .NET type name; every field is an int, so each row passes
            // System.Int32.
            string[,] Vt = new string[10, 3];
            Vt[0, 0] = "TbEmpresa";
            Vt[0, 1] = TbEmpresa.ToString();
            Vt[0, 2] = S.CampoTipo(TbEmpresa.GetType().ToString());
            Vt[1, 0] = "TbSucursal";
            Vt[1, 1] = TbSucursal.ToString();
            Vt[1, 2] = S.CampoTipo(TbSucursal.GetType().ToString());
            Vt[2, 0] = "TbCtaEfec";
            Vt[2, 1] = TbCtaEfec.ToString();
            Vt[2, 2] = S.CampoTipo(TbCtaEfec.GetType().ToString());
            Vt[3, 0] = "TbCtaBco";
            Vt[3, 1] = TbCtaBco.ToString();
            Vt[3, 2] = S.CampoTipo(TbCtaBco.GetType().ToString());
            Vt[4, 0] = "TbCtaTdebito";
            Vt[4, 1] = TbCtaTdebito.ToString();
            Vt[4, 2] = S.CampoTipo(TbCtaTdebito.GetType().ToString());
            Vt[5, 0] = "TbCtaTcredito";
            Vt[5, 1] = TbCtaTcredito.ToString();
            Vt[5, 2] = S.CampoTipo(TbCtaTcredito.GetType().ToString());
            Vt[6, 0] = "TbCtaTComision";
            Vt[6, 1] = TbCtaTComision.ToString();
            Vt[6, 2] = S.CampoTipo(TbCtaTComision.GetType().ToString());
            Vt[7, 0] = "TbCtaCredito";
            Vt[7, 1] = TbCtaCredito.ToString();
            Vt[7, 2] = S.CampoTipo(TbCtaCredito.GetType().ToString());
            Vt[8, 0] = "TbCtaClieFact";
            Vt[8, 1] = TbCtaClieFact.ToString();
            Vt[8, 2] = S.CampoTipo(TbCtaClieFact.GetType().ToString());
            Vt[9, 0] = "TbCtaClieBole";
            Vt[9, 1] = TbCtaClieBole.ToString();
            Vt[9, 2] = S.CampoTipo(TbCtaClieBole.GetType().ToString());
            return Vt;
        }
        void LlenaWere(bool Limpio,bool SoloSuc)
        {
            if (Limpio)
            {
                Were = "";
            }
            else
            {
                // Example: TbEmpresa 5 and TbSucursal 2 give " WHERE TbEmpresa=5 AND
                // TbSucursal=2", or only " WHERE TbEmpresa=5" when SoloSuc is false. The leading
                // space matters because callers glue this text straight after the table name.
                StringBuilder Sb = new StringBuilder(" WHERE TbEmpresa=" + TbEmpresa);
                if (SoloSuc)
                {
                    Sb.Append(" AND TbSucursal=" + TbSucursal);
                }
                Were = Sb.ToString();
            }
        }
        /// <summary>
        /// Loads the accounts of the company and branch into the fields, as RecuperaSuc does.
        /// </summary>
        public void Recupera()
        {
            // The filter here includes the branch, so only rows of this company and branch are
            // read, while RecuperaSuc reads every branch of the company.
            LlenaWere(false, true);
            ClassBaseDatos Bd = new ClassBaseDatos();
            DataTable Dt = Bd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + Were + " ORDER BY TbSucursal");
            Llenaclase(Dt, 0);
        }
        public DataTable RecupCbo()
        {
            // RecuperaSuc also loads the accounts of the branch that sorts first into the fields,
            // so calling this changes the object's state.
            DataTable Dt = RecuperaSuc();
            DataTable Dtu = new DataTable();
            Dtu.Columns.Add("Cod", typeof(int));
            Dtu.Columns.Add("Des", typeof(string));
            for (int I = 0; I < Dt.Rows.Count; I++)
            {
                // Cod takes the TbSucursal text, which the int column converts when the row is
                // added, and Des takes the Nombre that RecuperaSuc filled in.
                Dtu.Rows.Add(Dt.Rows[I]["TbSucursal"].ToString(), Dt.Rows[I]["Nombre"].ToString());
            }
            return Dtu;
        }
        public DataTable RecuperaSuc()
        {
            // Filters on the company only, so every branch of TbEmpresa comes back, sorted by
            // branch number.
            LlenaWere(false, false);
            ClassBaseDatos Bd = new ClassBaseDatos();
            DataTable Dt = Bd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + Were + " ORDER BY TbSucursal");
            // Inserts an empty Nombre column at position 1, then asks LlenaCtaCc to fill it from
            // the TbSucursal values.
            Dt.Columns.Add("Nombre", typeof(string)).SetOrdinal(1);
            Bd.LlenaCtaCc(ref Dt, "TbSucursal","Nombre",false);
            // Row 0 is the branch that sorts first, so the fields take that branch's accounts
            // while TbSucursal itself is not changed.
            Llenaclase(Dt, 0);
            return Dt;
        }
        /// <summary>
        /// Copies the eight account columns from row Reg. With no rows all eight become 0. A non-numeric cell also parses to 0. A Reg
        /// past the last row throws.
        /// </summary>
        public void Llenaclase(DataTable Dt,int Reg)
        {
            int[] Vt = new int[8];
            if (Dt.Rows.Count > 0)
            {
                int.TryParse(Dt.Rows[Reg]["TbCtaEfec"].ToString(), out Vt[0]);
                int.TryParse(Dt.Rows[Reg]["TbCtaBco"].ToString(), out Vt[1]);
                int.TryParse(Dt.Rows[Reg]["TbCtaTdebito"].ToString(), out Vt[2]);
                int.TryParse(Dt.Rows[Reg]["TbCtaTcredito"].ToString(), out Vt[3]);
                int.TryParse(Dt.Rows[Reg]["TbCtaTComision"].ToString(), out Vt[4]);
                int.TryParse(Dt.Rows[Reg]["TbCtaCredito"].ToString(), out Vt[5]);
                int.TryParse(Dt.Rows[Reg]["TbCtaClieFact"].ToString(), out Vt[6]);
                int.TryParse(Dt.Rows[Reg]["TbCtaClieBole"].ToString(), out Vt[7]);
            }
            // Only the eight accounts are assigned; TbEmpresa and TbSucursal keep their values, so
            // the key used by a later Graba or Elimina is the one set by the caller.
            TbCtaEfec = Vt[0];
            TbCtaBco = Vt[1];
            TbCtaTdebito = Vt[2];
            TbCtaTcredito = Vt[3];
            TbCtaTComision = Vt[4];
            TbCtaCredito = Vt[5];
            TbCtaClieFact = Vt[6];
            TbCtaClieBole = Vt[7];
        }
    }
}
