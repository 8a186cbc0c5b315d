/*
 * Holds one salesperson record keyed by Rut and moves it to and from the Vendedor table.
 * DevuelveWere builds the Rut filter used by Elimina, ExisteRegistro and Recupera. Graba calls
 * ExisteRegistro first so the shared InsUpd and Were are set for an UPDATE or an INSERT, then
 * passes the nineteen-row matrix from ISqlStr to SqlGraba. Recupera keeps the queried table in Dtu
 * and copies its first row into the fields through LlenaClase. RecuperaTabla keeps the whole
 * table, ordered by Rut, in Dtt. MuestraParaDatag returns a five-column list ordered by ApPat.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
namespace Departamentos
{
    class ClassVendedores
    {
        #region Campos y propiedades clase Vendedores
        /// <summary>
        /// These defaults are what Graba writes for fields never set; Rut 0 still yields a usable
        /// filter, " WHERE  Rut=0".
        /// </summary>
        private int PerCliente = 0;
        private int PerEmpresa = 0;
        private int Rut = 0;
        private string Dv = "";
        private string ApPat = "";
        private string ApMat = "";
        private string Nombres = "";
        private DateTime FNacim = new DateTime(1900, 1, 1);
        private int Sexo = 0;
        private string Direcion = "";
        private string Numero = "";
        private string Oficina = "";
        private string Fono = "";
        private string Celular = "";
        private string ComunaCod = "";
        private string CiudadCod = "";
        /// <summary>
        /// ISqlStr saves Nacionalidad as the text True or False.
        /// </summary>
        private bool Nacionalidad = true;
        private string NacionalNomb = "";
        private double PorcComis = 0;
        public int PerCliente_
        {
            get { return PerCliente; }
            set { PerCliente = value; }
        }
        public int PerEmpresa_
        {
            get { return PerEmpresa; }
            set { PerEmpresa = value; }
        }
        public int Rut_
        {
            get { return Rut; }
            set { Rut = value; }
        }
        public string Dv_
        {
            get { return Dv; }
            set { Dv = value; }
        }
        public string ApPat_
        {
            get { return ApPat; }
            set { ApPat = value; }
        }
        public string ApMat_
        {
            get { return ApMat; }
            set { ApMat = value; }
        }
        public string Nombres_
        {
            get { return Nombres; }
            set { Nombres = value; }
        }
        public DateTime FNacim_
        {
            get { return FNacim; }
            set { FNacim = value; }
        }
        public int Sexo_
        {
            get { return Sexo; }
            set { Sexo = value; }
        }
        public string Direcion_
        {
            get { return Direcion; }
            set { Direcion = value; }
        }
        public string Numero_
        {
            get { return Numero; }
            set { Numero = value; }
        }
        public string Oficina_
        {
            get { return Oficina; }
            set { Oficina = value; }
        }
        public string Fono_
        {
            get { return Fono; }
            set { Fono = value; }
        }
        public string Celular_
        {
            get { return Celular; }
            set { Celular = value; }
        }
        public string ComunaCod_
        {
            get { return ComunaCod; }
            set { ComunaCod = value; }
        }
        public string CiudadCod_
        {
            get { return CiudadCod; }
            set { CiudadCod = value; }
        }
        public bool Nacionalidad_
        {
            get { return Nacionalidad; }
            set { Nacionalidad = value; }
        }
        public string NacionalNomb_
        {
            get { return NacionalNomb; }
            set { NacionalNomb = value; }
        }
        public double PorcComis_
        {
            get { return PorcComis; }
            set { PorcComis = value; }
        }
        #endregion
        #region "String SQL"
        string InsUpd;
        string Were;
        string Tabla = "Vendedor";
        #endregion
        #region "GET Datatables"
        /// <summary>
        /// Dtu holds the table from the last Recupera and Dtt the one from the last RecuperaTabla;
        /// both stay null until those methods run.
        /// </summary>
        DataTable Dtu,Dtt;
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
        #endregion
        #region "Metodos"
        string DevuelveWere()
        {
            // Example: Rut 42 gives " WHERE  Rut=42"; the leading space lets the text follow the
            // table name directly.
            string Wer = " WHERE  Rut=" + Rut;
            return Wer;
        }
        public bool Elimina()
        {//Funcion para eliminar un registro basado en la variable Wer
            //variable retorno para confirmar eliminado al Negocio
            bool Ok = true;
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();
            ClassBaseDatos Bd = new ClassBaseDatos();
            // Ok turns false only when EliminaRegistro reports failure.
            if (!Bd.EliminaRegistro(Tabla, Were))
            {
                Ok = false;
            }
            return Ok;
        }
        string ExisteRegistro()
        {
            // Devuelve INSERT o UPDATE segun exista o no el registro
            ClassBaseDatos Bd = new ClassBaseDatos();
            // On a match the Rut filter is kept for an UPDATE; with no match Were is cleared,
            // since an INSERT has no WHERE clause.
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
        public bool Graba()
        {// Funcion para grabar en tabla Vendedor con campos de la clase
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
        string[,] ISqlStr(string Cual)
        {
            // Devuelve la matriz de campos
            Subruti S = new Subruti();
            // One row per field, holding the column name, the value text from ToString and the
            // code CampoTipo returns for the .NET type name. FNacim and PorcComis text follow the
            // current culture.
            string[,] Vt = new string[19, 3];
                Vt[0, 0] = "PerCliente";
                Vt[0, 1] = PerCliente.ToString();
                Vt[0, 2] = S.CampoTipo(PerCliente.GetType().ToString());
                Vt[1, 0] = "PerEmpresa";
                Vt[1, 1] = PerEmpresa.ToString();
                Vt[1, 2] = S.CampoTipo(PerEmpresa.GetType().ToString());
                Vt[2, 0] = "Rut";
                Vt[2, 1] = Rut.ToString();
                Vt[2, 2] = S.CampoTipo(Rut.GetType().ToString());
                Vt[3, 0] = "Dv";
                Vt[3, 1] = Dv.ToString();
                Vt[3, 2] = S.CampoTipo(Dv.GetType().ToString());
                Vt[4, 0] = "ApPat";
                Vt[4, 1] = ApPat.ToString();
                Vt[4, 2] = S.CampoTipo(ApPat.GetType().ToString());
                Vt[5, 0] = "ApMat";
                Vt[5, 1] = ApMat.ToString();
                Vt[5, 2] = S.CampoTipo(ApMat.GetType().ToString());
                Vt[6, 0] = "Nombres";
                Vt[6, 1] = Nombres.ToString();
                Vt[6, 2] = S.CampoTipo(Nombres.GetType().ToString());
                Vt[7, 0] = "FNacim";
                Vt[7, 1] = FNacim.ToString();
                Vt[7, 2] = S.CampoTipo(FNacim.GetType().ToString());
                Vt[8, 0] = "Sexo";
                Vt[8, 1] = Sexo.ToString();
                Vt[8, 2] = S.CampoTipo(Sexo.GetType().ToString());
                Vt[9, 0] = "Direcion";
                Vt[9, 1] = Direcion.ToString();
                Vt[9, 2] = S.CampoTipo(Direcion.GetType().ToString());
                Vt[10, 0] = "Numero";
                Vt[10, 1] = Numero.ToString();
                Vt[10, 2] = S.CampoTipo(Numero.GetType().ToString());
                Vt[11, 0] = "Oficina";
                Vt[11, 1] = Oficina.ToString();
                Vt[11, 2] = S.CampoTipo(Oficina.GetType().ToString());
                Vt[12, 0] = "Fono";
                Vt[12, 1] = Fono.ToString();
                Vt[12, 2] = S.CampoTipo(Fono.GetType().ToString());
                Vt[13, 0] = "Celular";
                Vt[13, 1] = Celular.ToString();
                Vt[13, 2] = S.CampoTipo(Celular.GetType().ToString());
                Vt[14, 0] = "ComunaCod";
                Vt[14, 1] = ComunaCod.ToString();
                Vt[14, 2] = S.CampoTipo(ComunaCod.GetType().ToString());
                Vt[15, 0] = "CiudadCod";
                Vt[15, 1] = CiudadCod.ToString();
                Vt[15, 2] = S.CampoTipo(CiudadCod.GetType().ToString());
                Vt[16, 0] = "Nacionalidad";
                Vt[16, 1] = Nacionalidad.ToString();
                Vt[16, 2] = S.CampoTipo(Nacionalidad.GetType().ToString());
                Vt[17, 0] = "NacionalNomb";
                Vt[17, 1] = NacionalNomb.ToString();
                Vt[17, 2] = S.CampoTipo(NacionalNomb.GetType().ToString());
                Vt[18, 0] = "PorcComis";
                Vt[18, 1] = PorcComis.ToString();
                Vt[18, 2] = S.CampoTipo(PorcComis.GetType().ToString());
            return Vt;
        }
        /// <summary>
        /// Loads the first row only, and Rut is not read from it. A null FNacim, Sexo or PorcComis makes the Convert calls throw.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                Dv = Dt.Rows[0]["Dv"].ToString();
                ApPat = Dt.Rows[0]["ApPat"].ToString();
                ApMat = Dt.Rows[0]["ApMat"].ToString();
                Nombres = Dt.Rows[0]["Nombres"].ToString();
                FNacim =Convert.ToDateTime( Dt.Rows[0]["FNacim"].ToString());
                Sexo = Convert.ToInt32(Dt.Rows[0]["Sexo"].ToString());
                Direcion = Dt.Rows[0]["Direcion"].ToString();
                Numero = Dt.Rows[0]["Numero"].ToString();
                Oficina = Dt.Rows[0]["Oficina"].ToString();
                Fono = Dt.Rows[0]["Fono"].ToString();
                Celular = Dt.Rows[0]["Celular"].ToString();
                ComunaCod = Dt.Rows[0]["ComunaCod"].ToString();
                CiudadCod = Dt.Rows[0]["CiudadCod"].ToString();
                PorcComis = Convert.ToDouble(Dt.Rows[0]["PorcComis"].ToString());
                // PerCliente and PerEmpresa are read only here; the else branch does not reset
                // them, so with no row they keep their previous values, as Rut does.
                PerCliente = Convert.ToInt32(Dt.Rows[0]["PerCliente"].ToString());
                PerEmpresa = Convert.ToInt32(Dt.Rows[0]["PerEmpresa"].ToString());
                // Nacionalidad is converted from the raw cell value, not from its text as the
                // other fields are.
                Nacionalidad = Convert.ToBoolean(Dt.Rows[0]["Nacionalidad"]);
                NacionalNomb = Dt.Rows[0]["NacionalNomb"].ToString();
            }
            else
            {
                // With no row the fields go back to their defaults; CiudadCod becomes "0" rather
                // than "".
                Dv = "";
                ApPat = "";
                ApMat = "";
                Nombres = "";
                FNacim = new DateTime(1900, 1, 1);
                Sexo = 0;
                Direcion = "";
                Numero = "";
                Oficina = "";
                Fono = "";
                Celular = "";
                CiudadCod = "0";
                ComunaCod = "";
                Nacionalidad = true;
                NacionalNomb = "";
                PorcComis = 0;
            }
        }
        public void Recupera()
        {
            // An int's text is never empty, so the query runs for any Rut, including 0; with no
            // match LlenaClase resets the fields and Dtu holds an empty table.
            if (Rut.ToString().Trim().Length > 0)
            {
                ClassBaseDatos Bd = new ClassBaseDatos();
                DataTable Dt = Bd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere());
                Dtu = Dt;
                LlenaClase(Dt);
            }
        }
        public DataTable RecuperaTabla()
        {
            ClassBaseDatos Bd = new ClassBaseDatos();
            // This local Were hides the field and holds only the ORDER BY, so the filter that
            // Graba and Elimina share is not touched.
            string Were = " ORDER BY Rut";
            DataTable Dt = Bd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + Were);
            Dtt = Dt;
            return Dt;
        }
        public DataTable MuestraParaDatag()
        {
            ClassBaseDatos Bd = new ClassBaseDatos();
            string Da = " ORDER BY ApPat";
            // Only the Rut, Dv and name columns are selected, sorted by ApPat; unlike
            // RecuperaTabla, this does not update Dtt.
            System.Text.StringBuilder CmdSql = new System.Text.StringBuilder("Select Rut,Dv,Nombres,ApPat,ApMat");
            CmdSql.Append(" from "+Tabla + Da);
            DataTable Dt = Bd.TablaConFiltro(Tabla, CmdSql.ToString());
            return Dt;
        }
        #endregion
    }
}
