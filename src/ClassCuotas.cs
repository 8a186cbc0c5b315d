/*
 * Reads, writes and deletes instalment rows of the Cuotas table for one building and promise
 * number. DevuelveWere builds three filters: one instalment (building, promise, CuTipo 4 and
 * number), every CuTipo 4 instalment of a promise, or every row of a building. Recupera loads one
 * instalment into Dtu and the fields, and RecuperaCuotasProm loads a promise's instalments into
 * Dtp. GrabaCuotas saves each Dtp row through Graba, which relies on ExisteRegistro to choose
 * INSERT or UPDATE and to set Were. TotCuotasuf and TotCuotasPesos add up Dtp.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Printing;
using ADOX;

namespace Departamentos
{
    class ClassCuotas
    {
        /// <summary>
        /// Unlike the numeric fields, this field and CuEdificio start null. ISqlStr calls ToString
        /// on both, so both must be set before any save.
        /// </summary>
        private string CuPromesaNro;
        private string CuEdificio;
        private int CuTipo;
        private int CuNroCuota;
        private DateTime CuFecha;
        private DateTime CuFechaV;
        private DateTime CuFechaP;
        /// <summary>
        /// UF amounts are held as doubles, while peso amounts below are held as longs.
        /// </summary>
        private double CuValorUf;
        private long CuValorPeso;
        private double CuValorUfPago;
        private double CuUfProm;
        private double CuUfPago;
        private long CuValorPesoPago;
        private int CuCompContTipo;
        private int CuCompContNro;
        private DateTime CuCompContFecha;
        private int CuFormaPago;
        private string InsUpd;
        private string Were;
        /// <summary>
        /// Holds the single instalment that Recupera loads.
        /// </summary>
        private DataTable Dtu;
        private DataTable Dtt;
        /// <summary>
        /// Holds a promise's instalments. RecuperaCuotasProm fills it or a caller sets it, and
        /// GrabaCuotas and both totals consume it.
        /// </summary>
        private DataTable Dtp;
        private string Tabla = "Cuotas";

        public string CuPromesaNro_
        {
            get { return CuPromesaNro; }
            set { CuPromesaNro = value; }
        }
        public string CuEdificio_
        {
            get { return CuEdificio; }
            set { CuEdificio = value; }
        }
        public int CuTipo_
        {
            get { return CuTipo; }
            set { CuTipo = value; }
        }
        public int CuNroCuota_
        {
            get { return CuNroCuota; }
            set { CuNroCuota = value; }
        }
        public DateTime CuFecha_
        {
            get { return CuFecha; }
            set { CuFecha = value; }
        }
        public DateTime CuFechaV_
        {
            get { return CuFechaV; }
            set { CuFechaV = value; }
        }
        public DateTime CuFechaP_
        {
            get { return CuFechaP; }
            set { CuFechaP = value; }
        }
        public double CuValorUf_
        {
            get { return CuValorUf; }
            set { CuValorUf = value; }
        }
        public long CuValorPeso_
        {
            get { return CuValorPeso; }
            set { CuValorPeso = value; }
        }
        public double CuValorUfPago_
        {
            get { return CuValorUfPago; }
            set { CuValorUfPago = value; }
        }
        public long CuValorPesoPago_
        {
            get { return CuValorPesoPago; }
            set { CuValorPesoPago = value; }
        }
        public double CuUfProm_
        {
            get { return CuUfProm; }
            set { CuUfProm = value; }
        }
        public double CuUfPago_
        {
            get { return CuUfPago; }
            set { CuUfPago = value; }
        }
        public int CuCompContTipo_
        {
            get { return CuCompContTipo; }
            set { CuCompContTipo = value; }
        }
        public int CuCompContNro_
        {
            get { return CuCompContNro; }
            set { CuCompContNro = value; }
        }
        public DateTime CuCompContFecha_
        {
            get { return CuCompContFecha; }
            set { CuCompContFecha = value; }
        }
        public int CuFormaPago_
        {
            get { return CuFormaPago; }
            set { CuFormaPago = value; }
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
        public DataTable Dtp_
        {
            get { return Dtp; }
            set { Dtp = value; }
        }
        /// <summary>
        /// Each row of Dtp is saved as a CuTipo 4 instalment, carrying its number, due date, UF
        /// value and peso value. The other fields keep whatever values the instance already holds.
        /// That includes CuEdificio and CuPromesaNro, which must already be set, because they
        /// become part of the key. It returns false when any one of the writes fails.
        /// </summary>
        public bool GrabaCuotas()
        {
            bool RetVal = true;
            // Dtp must not be null here, unlike in the totals. A failed row does not stop the
            // loop, so later rows are still written.
            for (int x = 0; x < Dtp.Rows.Count; x++)
                {
                    // Set to 4 because the single-instalment key in DevuelveWere only matches
                    // CuTipo 4.
                    CuTipo = 4;
                    CuNroCuota = Convert.ToInt32(Dtp.Rows[x]["CuNroCuota"].ToString());
                    CuFechaV = Convert.ToDateTime(Dtp.Rows[x]["CuFechaV"].ToString());
                    CuValorUf = Convert.ToDouble(Dtp.Rows[x]["CuValorUf"].ToString());
                    CuValorPeso = Convert.ToInt64(Dtp.Rows[x]["CuValorPeso"].ToString());
                    // Graba checks for an existing row each time, so a stored instalment is
                    // updated and a new one is inserted.
                    if (!Graba()) RetVal = false;
            }
            return RetVal;
        }

        public bool Graba()
        {
            bool RetVal = true;
            Subruti subr = new Subruti();
            // The existence check always filters on CuTipo 4, whatever CuTipo holds.
            ExisteRegistro();
            ClassBaseDatos cbd = new ClassBaseDatos();
            RetVal = cbd.Graba(subr.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            return RetVal;
        }
        private string DevuelveWere(string Cual)
        {
            StringBuilder strb = new StringBuilder();
            switch (Cual)
            {
                // Building B1, promise 7 and instalment 3 give WHERE CuEdificio='B1' and
                // CuPromesaNro ='7' and CuTipo=4 and CuNroCuota=3.
                case "Una":
                    strb.Append(" WHERE CuEdificio='" + SqlTexto(CuEdificio) + "' and  CuPromesaNro ='" +SqlTexto(CuPromesaNro)+"'" );
                    strb.Append(" and CuTipo=4 and CuNroCuota=" + CuNroCuota.ToString());
                    break;
                case "CuotasPromesa":
                    strb.Append(" WHERE CuEdificio='" + SqlTexto(CuEdificio) + "' and  CuPromesaNro='" + SqlTexto(CuPromesaNro) + "'");
                    strb.Append(" and CuTipo=4 ");
                    break;
                case "Todas":
                    strb.Append(" WHERE CuEdificio='" + SqlTexto(CuEdificio) + "'");
                    break;
                // Any other name returns an empty string, which adds no filter to the query.
                default:
                    break;
            }
            return strb.ToString();
        }
        public void Recupera()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            DataTable Dt = cbd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere(CualCuota.Una.ToString()) + " ORDER BY CuNroCuota");
            Dtu = Dt;
            // When nothing matches, LlenaClase clears every field, including the building and
            // promise that were just used as the key.
            LlenaClase(Dt);
        }
        public void RecuperaCuotasProm()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            DataTable Dt = cbd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere(CualCuota.CuotasPromesa.ToString()) + " ORDER BY CuNroCuota");
            // Only Dtp changes, and the scalar fields keep their values.
            Dtp = Dt;
        }

        /// <summary>
        /// The first row is read into the fields. Every date column must hold a parsable value, or
        /// Convert.ToDateTime throws.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                // CuPromesaNro and CuEdificio are not read from the row, so they keep their
                // current values.
                CuTipo = Convert.ToInt32(Dt.Rows[0]["CuTipo"].ToString());
                CuNroCuota = Convert.ToInt32(Dt.Rows[0]["CuNroCuota"].ToString());
                CuFecha = Convert.ToDateTime(Dt.Rows[0]["CuFecha"].ToString());
                CuFechaV = Convert.ToDateTime(Dt.Rows[0]["CuFechaV"].ToString());
                CuFechaP = Convert.ToDateTime(Dt.Rows[0]["CuFechaP"].ToString());
                CuValorUf = Convert.ToDouble(Dt.Rows[0]["CuValorUf"].ToString());
                CuValorPeso = Convert.ToInt64(Dt.Rows[0]["CuValorPeso"].ToString());
                CuValorUfPago = Convert.ToDouble(Dt.Rows[0]["CuValorUfPago"].ToString());
                CuValorPesoPago = Convert.ToInt64(Dt.Rows[0]["CuValorPesoPago"].ToString());
                CuUfProm = Convert.ToDouble(Dt.Rows[0]["CuUfProm"].ToString());
                CuUfPago = Convert.ToDouble(Dt.Rows[0]["CuUfPago"].ToString());
                CuCompContTipo = Convert.ToInt32(Dt.Rows[0]["CuCompContTipo"].ToString());
                CuCompContNro = Convert.ToInt32(Dt.Rows[0]["CuCompContNro"].ToString());
                CuCompContFecha = Convert.ToDateTime(Dt.Rows[0]["CuCompContFecha"].ToString());
                CuFormaPago = Convert.ToInt32(Dt.Rows[0]["CuFormaPago"].ToString());
            }
            else
            {
                // With no row, the key strings become empty, the numbers become 0 and the dates
                // become DateTime.MinValue.
                CuPromesaNro = "";
                CuEdificio = "";
                CuTipo = 0;
                CuNroCuota = 0;
                CuFecha = DateTime.MinValue;
                CuFechaV = DateTime.MinValue;
                CuFechaP = DateTime.MinValue;
                CuValorUf = 0;
                CuValorPeso = 0;
                CuValorUfPago = 0;
                CuUfProm = 0;
                CuUfPago = 0;
                CuCompContTipo = 0;
                CuCompContNro = 0;
                CuCompContFecha = DateTime.MinValue;
                CuFormaPago = 0;
            }

        }
        private string ExisteRegistro()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // If a row is found, the UPDATE is limited by the same single-instalment filter. If
            // not, the INSERT gets an empty Where clause.
            if (!cbd.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere(CualCuota.Una.ToString()) ))
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }
            else
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = DevuelveWere(CualCuota.Una.ToString());
            }
            return InsUpd;
        }
        /// <summary>
        /// Removes exactly one instalment, the one identified by the current key.
        /// </summary>
        public bool Elimina()
        {
            bool RetVal = true;
            // InsUpd is set to DELETE, but only Tabla and Were are passed to EliminaRegistro.
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere(CualCuota.Una.ToString());
            ClassBaseDatos cbd = new ClassBaseDatos();
            if (!cbd.EliminaRegistro(Tabla, Were))
            {
                RetVal = false;
            }
            return RetVal;
        }
        private string[,] ISqlStr(string Cual)
        {
            Subruti subr = new Subruti();
            // There are seventeen rows of name, text value and CampoTipo code, for example
            // System.DateTime for the dates and System.Int64 for peso amounts. Dates and doubles
            // are turned into text with ToString under the current culture.
            string[,] Campos = new string[17, 3];
            Campos[0, 0] = "CuPromesaNro";
            Campos[0, 1] = CuPromesaNro.ToString();
            Campos[0, 2] = subr.CampoTipo(CuPromesaNro.GetType().ToString());
            Campos[1, 0] = "CuEdificio";
            Campos[1, 1] = CuEdificio.ToString();
            Campos[1, 2] = subr.CampoTipo(CuEdificio.GetType().ToString());
            Campos[2, 0] = "CuTipo";
            Campos[2, 1] = CuTipo.ToString();
            Campos[2, 2] = subr.CampoTipo(CuTipo.GetType().ToString());
            Campos[3, 0] = "CuNroCuota";
            Campos[3, 1] = CuNroCuota.ToString();
            Campos[3, 2] = subr.CampoTipo(CuNroCuota.GetType().ToString());
            Campos[4, 0] = "CuFecha";
            Campos[4, 1] = CuFecha.ToString();
            Campos[4, 2] = subr.CampoTipo(CuFecha.GetType().ToString());
            Campos[5, 0] = "CuFechaV";
            Campos[5, 1] = CuFechaV.ToString();
            Campos[5, 2] = subr.CampoTipo(CuFechaV.GetType().ToString());
            Campos[6, 0] = "CuFechaP";
            Campos[6, 1] = CuFechaP.ToString();
            Campos[6, 2] = subr.CampoTipo(CuFechaP.GetType().ToString());
            Campos[7, 0] = "CuValorUf";
            Campos[7, 1] = CuValorUf.ToString();
            Campos[7, 2] = subr.CampoTipo(CuValorUf.GetType().ToString());
            Campos[8, 0] = "CuValorPeso";
            Campos[8, 1] = CuValorPeso.ToString();
            Campos[8, 2] = subr.CampoTipo(CuValorPeso.GetType().ToString());
            Campos[9, 0] = "CuValorUfPago";
            Campos[9, 1] = CuValorUfPago.ToString();
            Campos[9, 2] = subr.CampoTipo(CuValorUfPago.GetType().ToString());
            Campos[10, 0] = "CuUfProm";
            Campos[10, 1] = CuUfProm.ToString();
            Campos[10, 2] = subr.CampoTipo(CuUfProm.GetType().ToString());
            Campos[11, 0] = "CuUfPago";
            Campos[11, 1] = CuUfPago.ToString();
            Campos[11, 2] = subr.CampoTipo(CuUfPago.GetType().ToString());
            Campos[12, 0] = "CuCompContTipo";
            Campos[12, 1] = CuCompContTipo.ToString();
            Campos[12, 2] = subr.CampoTipo(CuCompContTipo.GetType().ToString());
            Campos[13, 0] = "CuCompContNro";
            Campos[13, 1] = CuCompContNro.ToString();
            Campos[13, 2] = subr.CampoTipo(CuCompContNro.GetType().ToString());
            Campos[14, 0] = "CuCompContFecha";
            Campos[14, 1] = CuCompContFecha.ToString();
            Campos[14, 2] = subr.CampoTipo(CuCompContFecha.GetType().ToString());
            Campos[15, 0] = "CuFormaPago";
            Campos[15, 1] = CuFormaPago.ToString();
            Campos[15, 2] = subr.CampoTipo(CuFormaPago.GetType().ToString());
            Campos[16, 0] = "CuValorPesoPago";
            Campos[16, 1] = CuValorPesoPago.ToString();
            Campos[16, 2] = subr.CampoTipo(CuValorPesoPago.GetType().ToString());
            return Campos;
        }
        /// <summary>
        /// Sums CuValorUf over Dtp. Values that fail to parse count as 0. For example, 100.5 and
        /// 200 give 300.5. When Dtp is null, the result is 0.
        /// </summary>
        public double TotCuotasuf()
        {
            // Element 1 holds each row's parsed value and element 0 the running sum. TryParse sets
            // element 1 to 0 when parsing fails, and it parses with the current culture.
            double[] Totcu = new double[2];
            if (Dtp != null)
            {
                for (int x = 0; x < Dtp.Rows.Count; x++)
                {
                    Totcu[1] = 0;
                    double.TryParse(Dtp.Rows[x]["CuValorUf"].ToString(), out Totcu[1]);
                    Totcu[0] = Totcu[0] + Totcu[1];
                }
            }
            return Totcu[0];
        }
        /// <summary>
        /// Integer sum of CuValorPeso in pesos. Values that fail to parse count as 0. For example,
        /// 1500000 and 2500000 give 4000000.
        /// </summary>
        public long TotCuotasPesos()
        {
            // Works the same way as TotCuotasuf. long.TryParse rejects decimals and group
            // separators, so a value such as 1500.5 counts as 0.
            long[] Totcu = new long[2];
            if (Dtp != null)
            {
                for (int x = 0; x < Dtp.Rows.Count; x++)
                {
                    Totcu[1] = 0;
                    long.TryParse(Dtp.Rows[x]["CuValorPeso"].ToString(), out Totcu[1]);
                    Totcu[0] = Totcu[0] + Totcu[1];
                }
            }
            return Totcu[0];
        }
        private static string SqlTexto(string valor)
        {
            // Doubles single quotes. Null gives an empty string, so an unset building filters on
            // ''.
            return valor == null ? "" : valor.Replace("'", "''");
        }



    }
}
