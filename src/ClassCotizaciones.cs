/*
 * Manages quotation lines in the Cotizaciones table. One CotNumero groups several lines, and each
 * line is told apart by Edificio, DpTipo and DpNumero. BuscaFolio takes the next number.
 * ExisteCotiz and RecuperaDtlineas load every line of that number into Dtlineas and recompute
 * TotCotiz. Graba writes the current line and then reloads. DevuelveWere builds a filter for
 * either the whole quotation or one line, and ExisteRegistro uses it to set the shared InsUpd and
 * Were fields before SqlGraba builds the statement.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace Departamentos
{
    class ClassCotizaciones
    {
        private int Cliente;
        private string Edificio = "";
        private int DpTipo;
        private string DpNumero = "";
        private double DpPrecio;
        /// <summary>
        /// Every filter built by DevuelveWere starts with this number.
        /// </summary>
        private int CotNumero;
        private string Observacion = "";
        private string Usuario = "";
        private string InsUpd;
        private string Were;
        /// <summary>
        /// Holds every line of the current CotNumero, or an empty table after TbLineasVacias.
        /// </summary>
        private DataTable Dtlineas;
        private string Tabla = "Cotizaciones";
        /// <summary>
        /// Set by the constructor and by the Existe_ setter. ExisteCotiz returns its result without
        /// storing it here.
        /// </summary>
        private bool Existe = false;
        /// <summary>
        /// Sum of DpPrecio over Dtlineas. TotCotizacion sets it and TbLineasVacias resets it to 0.
        /// </summary>
        private double TotCotiz = 0;

        public int Cliente_
        {
            get { return Cliente; }
            set { Cliente = value; }
        }
        public string Edificio_
        {
            get { return Edificio; }
            set { Edificio = value; }
        }
        public int DpTipo_
        {
            get { return DpTipo; }
            set { DpTipo = value; }
        }
        public string DpNumero_
        {
            get { return DpNumero; }
            set { DpNumero = value; }
        }
        public double DpPrecio_
        {
            get { return DpPrecio; }
            set { DpPrecio = value; }
        }
        public int CotNumero_
        {
            get { return CotNumero; }
            set { CotNumero = value; }
        }
        public string Observacion_
        {
            get { return Observacion; }
            set { Observacion = value; }
        }
        public string Usuario_
        {
            get { return Usuario; }
            set { Usuario = value; }
        }
        public DataTable DtLin
        {
            get { return Dtlineas; }
            set { Dtlineas = value; }
        }
        public bool Existe_
        {
            get { return Existe; }
            set { Existe = value; }
        }
        public double TotCotiz_
        {
            get { return TotCotiz; }
            set { TotCotiz = value; }
        }

        public ClassCotizaciones()
        {
            // Each new instance runs a database query to start with an empty line table.
            TbLineasVacias();
            Existe = false;
        }
        public int BuscaFolio()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // The new number is the Folio result plus 1, so a result of 41 gives quotation 42.
            CotNumero = cbd.Folio(Tablas.Cotizaciones.ToString(), "CotNumero") +1;
            // Clears the lines and the total so that the new number starts blank.
            TbLineasVacias();
            return CotNumero;
        }
        public void TbLineasVacias()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // Clears any rows the CotNumero query returns, which leaves Dtlineas with the query's
            // columns and no rows.
            Dtlineas = cbd.TablaConFiltro(Tablas.Cotizaciones.ToString(), "select * from Cotizaciones where CotNumero=9999999999");
            if (Dtlineas.Rows.Count > 0)
            {
                Dtlineas.Rows.Clear();
                // AcceptChanges after Clear leaves no pending row states in the table.
                Dtlineas.AcceptChanges();
            }
            // A new quotation starts with no lines and a total of 0.
            TotCotiz = 0;
        }
        private void LlenaClase()
        {

            if (Dtlineas.Rows.Count >= 0)
            {
                DataTable Dt = Dtlineas;
                Cliente = Convert.ToInt32(Dt.Rows[0]["Cliente"].ToString());
                Edificio = Dt.Rows[0]["Edificio"].ToString();
                DpTipo = Convert.ToInt32(Dt.Rows[0]["DpTipo"].ToString());
                DpNumero = Dt.Rows[0]["DpNumero"].ToString();
                DpPrecio = Convert.ToDouble(Dt.Rows[0]["DpPrecio"].ToString());
                Observacion = Dt.Rows[0]["Observacion"].ToString();
            }
            else
            {
                Cliente = 0;
                Edificio = "";
                DpTipo = 0;
                DpNumero = "";
                DpPrecio = 0;
                Observacion = "";
                Usuario = "";
            }

        }
        public bool ExisteCotiz()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // With true, the filter is CotNumero alone, so this asks whether any line of the
            // quotation exists.
            bool RetVal = cbd.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere(true));
            if (RetVal)
            {
                // Lines are loaded before LlenaClase, which reads the first of them.
                RecuperaDtlineas();
                LlenaClase();
            }
            return RetVal;
        }
        public bool Graba()
        {
            bool RetVal = true;
            Subruti subr = new Subruti();
            // With false, the key also includes the line's Edificio, DpTipo and DpNumero, so only
            // a matching line is updated and anything else is inserted.
            ExisteRegistro(false);
            ClassBaseDatos cbd = new ClassBaseDatos();
            RetVal = cbd.Graba(subr.SqlGraba(Tabla, ISqlStr(Tabla),InsUpd,Were,true));
            // Reloads whatever the write result was, so Dtlineas and TotCotiz include the line
            // just written.
            RecuperaDtlineas();
            return RetVal;
        }
        public void RecuperaDtlineas()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            StringBuilder strb = new StringBuilder("select * from Cotizaciones ");
            strb.Append(DevuelveWere(true));
            Dtlineas = cbd.TablaConFiltro(Tablas.Cotizaciones.ToString(), strb.ToString());
            // The total is recomputed on every reload.
            TotCotizacion();
        }
        private void TotCotizacion()
        {
            // A quote with no lines totals 0.
            object Suma = Dtlineas.Compute("sum( DpPrecio )", "");
            // Compute returns DBNull when there is nothing to add up. Otherwise lines of 1200.5
            // and 800 give 2000.5.
            TotCotiz = Suma == DBNull.Value ? 0 : Convert.ToDouble(Suma);
        }
        private string ExisteRegistro(bool cotiz)
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            if (cbd.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere(cotiz)))
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = DevuelveWere(cotiz);
            }
            else
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }
            return InsUpd;
        }
        private string DevuelveWere(bool NroCoti)
        {
            // CotNumero 15 with NroCoti false gives WHERE CotNumero = 15 and Edificio='A' and
            // DpTipo=2 and DpNumero='101'.
            StringBuilder strb = new StringBuilder(" WHERE "+ " CotNumero = "+CotNumero );

            if (!NroCoti)
            {
                strb.Append(" and Edificio='" + SqlTexto(Edificio) + "' and DpTipo=" + DpTipo + " and DpNumero='" + SqlTexto(DpNumero)+"'");
            }
            return strb.ToString();
        }
        /// <summary>
        /// The delete goes through EliminaRegistro with Were.
        /// </summary>
        public bool Elimina(bool cotiz)
        {
            bool RetVal = true;
            // InsUpd is set to DELETE, but only Tabla and Were are passed to EliminaRegistro.
            InsUpd = TipoGrabacion.DELETE.ToString();
            // With true, every line of the quotation is deleted. With false, only the line
            // matching Edificio, DpTipo and DpNumero is deleted.
            Were = DevuelveWere(cotiz);
            ClassBaseDatos cbd = new ClassBaseDatos();
            if (!cbd.EliminaRegistro(Tabla,Were ) )
            {
                RetVal = false;
            }
            return RetVal;
        }

        /// <summary>
        /// The column order here defines what SqlGraba writes. Edificio, DpNumero, Observacion and
        /// Usuario start empty; set to null, they make ToString throw.
        /// </summary>
        private string[,] ISqlStr(string Cual)
        {
            Subruti subr = new Subruti();
            // CotNumero is written with every line, so it must be set through BuscaFolio or the
            // setter before Graba.
            string[,] Campos = new string[8, 3];
            Campos[0, 0] = "Cliente";
            Campos[0, 1] = Cliente.ToString();
            Campos[0, 2] = subr.CampoTipo(Cliente.GetType().ToString());
            Campos[1, 0] = "Edificio";
            Campos[1, 1] = Edificio.ToString();
            Campos[1, 2] = subr.CampoTipo(Edificio.GetType().ToString());
            Campos[2, 0] = "DpTipo";
            Campos[2, 1] = DpTipo.ToString();
            Campos[2, 2] = subr.CampoTipo(DpTipo.GetType().ToString());
            Campos[3, 0] = "DpNumero";
            Campos[3, 1] = DpNumero.ToString();
            Campos[3, 2] = subr.CampoTipo(DpNumero.GetType().ToString());
            Campos[4, 0] = "DpPrecio";
            Campos[4, 1] = DpPrecio.ToString();
            Campos[4, 2] = subr.CampoTipo(DpPrecio.GetType().ToString());
            Campos[5, 0] = "CotNumero";
            Campos[5, 1] = CotNumero.ToString();
            Campos[5, 2] = subr.CampoTipo(CotNumero.GetType().ToString());
            Campos[6, 0] = "Observacion";
            Campos[6, 1] = Observacion.ToString();
            Campos[6, 2] = subr.CampoTipo(Observacion.GetType().ToString());

            Campos[7, 0] = "Usuario";
            Campos[7, 1] = Usuario.ToString();
            Campos[7, 2] = subr.CampoTipo(Usuario.GetType().ToString());

            return Campos;
        }
        private static string SqlTexto(string valor)
        {
            // Doubles single quotes, so a'b is sent as a''b. Null gives an empty string.
            return valor == null ? "" : valor.Replace("'", "''");
        }




    }
}
