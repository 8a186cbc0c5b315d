/*
 * Loads, saves and deletes records for three related tables: cost centers, their families and
 * top-level families. The Tabla field picks the active table and starts as the cost-center one.
 * The code fields hold the current record, and DevuelveWere turns the code that matches Tabla into
 * the key filter used for lookup, save and delete. Graba first calls ExisteRegistro to choose
 * INSERT or UPDATE and set that filter, then passes ISqlStr's name/value/type rows to
 * Subruti.SqlGraba. Recupera fills the fields and, through LlenaDts, refreshes list tables for all
 * three tables; methods with a Dbf flag read CECOSTO through ClassParametros.ConexionDbf instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace Departamentos
{
    /// <summary>
    /// An instance carries state between calls. Set C_Tabla and the matching code property before
    /// Recupera, Graba or Elimina, because each builds its SQL from those fields at the moment it
    /// runs.
    /// </summary>
    class ClassCcosto
    {
        #region" VARIABLES"

        /// <summary>
        /// All keyed SQL here targets the table named in this field. Only Tablas.CentroCosto,
        /// CentroFamilia and CentroGranFam are recognized: any other value makes DevuelveWere
        /// return a bare " WHERE " and ISqlStr an empty array.
        /// </summary>
        private string Tabla = Tablas.CentroCosto.ToString();
        private int CcCodigo;
        private string CcNombre = "";
        private bool CcCierre;
        private string CcEncargado = "";
        private string CcCorreo = "";
        private int CcFamCodigo;
        private string CcFamNombre = "";
        private int CcGranFamCodigo;
        private string CcGranFamNombre = "";
        /// <summary>
        /// LlenaDts fills CcCDt, CcFDt and CcGDt with every row of the three tables. CcDt holds the
        /// rows from the latest keyed query, and CcDbf holds the CECOSTO table loaded by
        /// RecuperaDbf.
        /// </summary>
        private DataTable CcCDt;
        private DataTable CcFDt;
        private DataTable CcGDt;
        private DataTable CcDt;
        private DataTable CcDbf;
        #endregion
        #region"ATRIBUTOS"
        public DataTable C_CcDt
        {
            get { return CcDt; }
            set { CcDt = value; }
        }
        /// <summary>
        /// Changing this switches the table that every later query, save and delete on the instance
        /// targets.
        /// </summary>
        public string C_Tabla
        { get { return Tabla; } set { Tabla = value; } }
        /// <summary>
        /// Codigo en tabla centro de costo
        /// </summary>
        public int C_CcCodigo
        {
            get { return CcCodigo; }
            set { CcCodigo = value; }
        }
        public DataTable CcDbf_
        {
            get { return CcDbf; }
            set { CcDbf = value; }
        }
        public string C_CcNombre
        {
            get { return CcNombre; }
            set { CcNombre = value; }
        }
        public bool C_CcCierre
        {
            get { return CcCierre; }
            set { CcCierre = value; }
        }
        public string C_CcEncargado
        {
            get { return CcEncargado; }
            set { CcEncargado = value; }
        }
        public string C_CcCorreo
        {
            get { return CcCorreo; }
            set { CcCorreo = value; }
        }
        public int C_CcFamCodigo
        {
            get { return CcFamCodigo; }
            set { CcFamCodigo = value; }
        }
        public string C_CcFamNombre
        {
            get { return CcFamNombre; }
            set { CcFamNombre = value; }
        }
        public int C_CcGranFamCodigo
        {
            get { return CcGranFamCodigo; }
            set { CcGranFamCodigo = value; }
        }
        public string C_CcGranFamNombre
        {
            get { return CcGranFamNombre; }
            set { CcGranFamNombre = value; }
        }
        /// <summary>
        /// Consulta en datatable centro costo
        /// </summary>
        public DataTable C_CcCDt
        {
            get { return CcCDt; }
            set { CcCDt = value; }
        }
        public DataTable C_CcFDt
        {
            get { return CcFDt; }
            set { CcFDt = value; }
        }
        public DataTable C_CcGDt
        {
            get { return CcGDt; }
            set { CcGDt = value; }
        }
        #endregion
        #region"OTRAS VARIABLES"
        /// <summary>
        /// ExisteRegistro or Elimina set these two fields, and the next Graba reads them, so they
        /// carry state from one call to the next.
        /// </summary>
        string Were;
        string InsUpd;
        #endregion
        #region "METODOS"

        /// <summary>
        /// Returns three enable flags chosen by table name. "CentroGranFam" gives
        /// {true,true,false}, "CentroFamilia" gives {true,false,false}, "CentroCosto" gives
        /// {false,false,true}, and any other name leaves all three false.
        /// </summary>
        public bool[] HabilitaCampos(string Cual)
        {
            bool[] Hab = new bool[3];
            if (Cual.Equals(Tablas.CentroFamilia.ToString()))
                Hab[0] = true;
            else if (Cual.Equals(Tablas.CentroGranFam.ToString()))
            {
                Hab[0] = true;
                Hab[1] = true;
            }
            else if (Cual.Equals(Tablas.CentroCosto.ToString()))
                Hab[2] = true;
            return Hab;
        }
        /// <summary>
        /// Graba en la tabla actual
        /// </summary>
        public bool Graba(bool ConMensaje)
        {
            bool Grabado = true;
            Subruti Sub = new Subruti();
            // This call must come before SqlGraba because it sets InsUpd and Were; its return
            // value is not used. Without it, the first save on a new instance would pass both as
            // null.
            ExisteRegistro();
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // ISqlStr calls ToString on the name fields, which start empty.
            Grabado = Cbd.Graba(Sub.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            return Grabado;
        }

        /// <summary>
        /// Pregunta en tabla centrocosto si existe el registro ya sea por CcCodigo, CcFamCodigo, CcGranFamCodigo
        /// </summary>
        /// <returns></returns>
        public bool ExisteRegis()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // Reports whether a row matches the current key filter. Unlike ExisteRegistro, it
            // leaves InsUpd and Were unchanged, so it can be called without affecting a later
            // Graba.
            return Cbd.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere());
        }
        private string ExisteRegistro()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // Example: with Tabla "CentroFamilia" and CcFamCodigo 5, the count filters on
            // CcFamCodigo=5. A match yields UPDATE with that filter; otherwise the result is
            // INSERT with an empty filter.
            if (Cbd.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere()))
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
        /// <summary>
        /// Devuelve string de sql con el campo de acuerdo a la tabla que se esta grabando
        /// </summary>
        /// <returns></returns>
        private string DevuelveWere()
        {
            StringBuilder sb;
            // The leading space lets callers append the result straight after the table name. The
            // key is written as an unquoted integer, e.g. " WHERE CcCodigo=12".
            sb = new StringBuilder(" WHERE ");
            if (Tabla == Tablas.CentroCosto.ToString())
                sb.Append("CcCodigo=" + CcCodigo.ToString());
            else if (Tabla == Tablas.CentroFamilia.ToString())
                sb.Append("CcFamCodigo=" + CcFamCodigo.ToString());
            else if (Tabla == Tablas.CentroGranFam.ToString())
                sb.Append("CcGranFamCodigo=" + CcGranFamCodigo.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// Devuelve arreglo de sql, segun tabla centrocosto
        /// </summary>
        /// <param name="Cual"></param>
        /// <returns></returns>
        private string[,] ISqlStr(string Cual)
        {
            // Each row holds the column name, the value as text and a type code that
            // Subruti.CampoTipo derives from the CLR type name (e.g. System.Int32). Cost-center
            // rows carry the family code and family rows carry the top-family code, which is how
            // the three tables link into a hierarchy. Booleans are written as "True" or "False".
            string[,] Arreglo = new string[,] { };
            Subruti Sub = new Subruti();
            if (Cual == Tablas.CentroCosto.ToString())
                Arreglo = new string[,] 
            { 
                {"CcCodigo",CcCodigo.ToString(),Sub.CampoTipo(CcCodigo.GetType().ToString())},
                {"CcNombre",CcNombre.ToString(),Sub.CampoTipo(CcNombre.GetType().ToString())},
                {"CcEncargado",CcEncargado.ToString(),Sub.CampoTipo(CcEncargado.GetType().ToString())},
                {"CcCierre",CcCierre.ToString(),Sub.CampoTipo(CcCierre.GetType().ToString())},
                {"CcCorreo",CcCorreo.ToString(),Sub.CampoTipo(CcCorreo.GetType().ToString())},
                {"CcFamCodigo",CcFamCodigo.ToString(),Sub.CampoTipo(CcFamCodigo.GetType().ToString())}
            };
            else if (Cual == Tablas.CentroFamilia.ToString())
                Arreglo = new string[,] 
            { 
                {"CcFamCodigo",CcFamCodigo.ToString(),Sub.CampoTipo(CcFamCodigo.GetType().ToString())},
                {"CcFamNombre",CcFamNombre.ToString(),Sub.CampoTipo(CcFamNombre.GetType().ToString())},
                {"CcGranFamCodigo",CcGranFamCodigo.ToString(),Sub.CampoTipo(CcGranFamCodigo.GetType().ToString())}
            };
            else if (Cual == Tablas.CentroGranFam.ToString())
                Arreglo = new string[,] 
            { 
                {"CcGranFamCodigo",CcGranFamCodigo.ToString(),Sub.CampoTipo(CcGranFamCodigo.GetType().ToString())},
                {"CcGranFamNombre",CcGranFamNombre.ToString(),Sub.CampoTipo(CcGranFamNombre.GetType().ToString())}
            };
            // When Cual names none of the three tables, the empty array is returned and no columns
            // are written.
            return Arreglo;
        }


        /// <summary>
        /// Elimina el registro que esta en la actual tabla
        /// </summary>
        public bool Elimina()
        {
            bool Resultado = true;
            // The DELETE mode and filter are stored in the shared fields as well. The filter is
            // rebuilt from the code field that matches the current Tabla.
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();
            ClassBaseDatos Cbd = new ClassBaseDatos();
            if (!Cbd.EliminaRegistro(Tabla, Were))
                Resultado = false;
            return Resultado;
        }

        #region"LLENADO DE CLASES"
        /// <summary>
        /// Esta seccion funciona cuando viene por codigo y no trae datos de los descriptivos
        /// </summary>
        public void LlenaClaseDbf()
        {
            // RecuperaDbf or the CcDbf_ setter must fill CcDbf before this runs. An empty table
            // leaves the fields unchanged.
            if (CcDbf.Rows.Count > 0)
            {
                DataRow[] Registros;
                // Looks up CcCodigo in COSCODI and copies only the name, manager and mail,
                // resetting CcCierre to false. Family codes keep their previous values.
                Registros = CcDbf.Select("COSCODI=" + CcCodigo);
                if (Registros.Length > 0)
                {
                    CcNombre = Registros[0]["COSNOMB"].ToString();
                    CcCierre = false;
                    CcEncargado = Registros[0]["COSENCA"].ToString();
                    CcCorreo = Registros[0]["COSMAIL"].ToString();
                }
            }
        }
        public void LlenaClase()
        {
            // Copies the first row of CcDt into the fields that belong to the current table. When
            // CcDt has no rows, every field keeps its old value.
            if (Tabla == Tablas.CentroCosto.ToString())
            {
                if (CcDt.Rows.Count > 0)
                {
                    CcNombre = CcDt.Rows[0]["CcNombre"].ToString();
                    // Convert.ToInt32 throws on empty or non-numeric text, so a null family code
                    // in the row stops the fill at this point.
                    CcFamCodigo = Convert.ToInt32(CcDt.Rows[0]["CcFamCodigo"].ToString());
                    CcCierre = false;
                    // Text that is not a boolean, such as the empty text of a null column, leaves
                    // CcCierre false.
                    bool.TryParse(CcDt.Rows[0]["CcCierre"].ToString(), out CcCierre);
                    CcEncargado = CcDt.Rows[0]["CcEncargado"].ToString();
                    CcCorreo = CcDt.Rows[0]["CcCorreo"].ToString();
                }
            }
            else if (Tabla == Tablas.CentroFamilia.ToString())
            {
                if (CcDt.Rows.Count > 0)
                {
                    CcFamCodigo = Convert.ToInt32(CcDt.Rows[0]["CcFamCodigo"].ToString());
                    CcFamNombre = CcDt.Rows[0]["CcFamNombre"].ToString();
                }
            }
            else if (Tabla == Tablas.CentroGranFam.ToString())
            {
                if (CcDt.Rows.Count > 0)
                {
                    CcGranFamCodigo = Convert.ToInt32(CcDt.Rows[0]["CcGranFamCodigo"].ToString());
                    CcGranFamNombre = CcDt.Rows[0]["CcGranFamNombre"].ToString();
                }
            }
        }

        /// <summary>
        /// Graba el datatable en la clase CcDt
        /// </summary>
        public void RecuperaCc()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            DataTable Dt = Cbd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere());
            // Unlike Recupera, this neither refreshes the three list tables nor adds the
            // top-family columns before filling the fields.
            CcDt = Dt;LlenaClase();
        }
        public void Recupera()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            DataTable Dt = Cbd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere());
            // With no matching row, CcDt becomes the empty result and LlenaClase leaves the fields
            // as they were.
            if (Dt.Rows.Count > 0)
            {
                //Si Recupera un Cosentro de Costo traerá el datable con el codigo + su grsn familia
                if (Tabla == Tablas.CentroCosto.ToString())
                {
                    // The two columns are appended to the result, but only the top-family code is
                    // written below; LlenaClase does not read either column for cost centers.
                    Dt.Columns.Add("CcGranFamCodigo", typeof(int));
                    Dt.Columns.Add("CcGranFamNombre", typeof(string));
                    // Example: a cost center with CcFamCodigo 3 queries CentroFamilia WHERE
                    // CcFamCodigo=3 and copies that row's CcGranFamCodigo. With no family row, the
                    // new column stays DBNull.
                    DataTable Dt2 = DevGranFam(Tablas.CentroFamilia.ToString(), " WHERE CcFamCodigo=" + Dt.Rows[0]["CcFamCodigo"].ToString());
                    if(Dt2.Rows.Count>0)
                        Dt.Rows[0]["CcGranFamCodigo"] = Convert.ToInt32(Dt2.Rows[0]["CcGranFamCodigo"].ToString());
                }
            }
            CcDt = Dt;
            // LlenaDts switches Tabla temporarily and then restores it, so LlenaClase afterwards
            // still fills the fields for the original table.
            LlenaDts();
            LlenaClase();
        }

        public DataTable RecuperaToda(bool Dbf)
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // The sort column depends on Tabla. For any other name nothing is appended, so the
            // statement ends in "order by".
            StringBuilder Sb = new StringBuilder("Select * from " + Tabla + " order by ");
            DataTable Dt;
            switch (Tabla)
            {
                case "CentroCosto":
                    Sb.Append(" CcCodigo");
                    break;
                case "CentroFamilia":
                    Sb.Append(" CcFamCodigo");
                    break;
                case "CentroGranFam":
                    Sb.Append(" CcGranFamCodigo");
                    break;
            }
            Dt = Cbd.TablaConFiltro(Tabla, Sb.ToString());
            // With Dbf true, the SQL rows are dropped and only the schema is kept. Each CECOSTO
            // row is then copied into a new row through CamposEquiv, whose keys are CECOSTO column
            // names and whose values are this table's columns. Each value is trimmed text, and
            // DataTable assignment converts it to the column type.
            if (Dbf)
            {
                Dt.Rows.Clear();
                Dt.AcceptChanges();
                RecuperaDbf();
                Dictionary<string, string> CamposEquiv = Cbd.CamposEquiv(false, Tablas.CentroCosto.ToString());
                CcCierre = false;
                // CcDbf is passed by ref, so the field itself may point to a different table after
                // this call.
                Cbd.LlenaCeroNuloTodo(ref CcDbf);
                for (int i = 0; i < CcDbf.Rows.Count; i++)
                {
                    DataRow Fila = Dt.NewRow();
                    foreach (KeyValuePair<string, string> Arreglo in CamposEquiv)
                    {
                        Fila[Arreglo.Value] = CcDbf.Rows[i][Arreglo.Key].ToString().Trim();                        
                    }
                    Dt.Rows.Add(Fila);
                }
            }
            return Dt;
        }

        public void RecuperaDbf()
        {
            Subruti Sbd = new Subruti();
            // Replaces CcDbf with CECOSTO ordered by COSCODI; LlenaClaseDbf and RecuperaToda(true)
            // read from it.
            CcDbf = Sbd.Tabla("CECOSTO", " ORDER BY COSCODI", ClassParametros.ConexionDbf);
        }
        public DataTable RecuAyuda(string TablaA,bool Codigo,string Filtro)
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // DevSqlLike builds the query from the table name, the Codigo flag and the filter
            // text.
            DataTable Dt = Cbd.TablaConFiltro(TablaA, Cbd.DevSqlLike(TablaA,Codigo,  Filtro));
            return Dt;
        }
        public DataTable RecuperaCbo()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            DataTable Dt = Cbd.TablaCombo(Tablas.CentroCosto.ToString(), "");
            return Dt;
        }

        public DataTable RecuperaCboCc(bool Dbf)
        {
            // Both branches return a Cod/Des table in which Des is the trimmed code, a space and
            // the trimmed name. For example, code 12 named "Obra" gives Des "12 Obra". The code is
            // added as text into the int column and converted by the DataTable.
            StringBuilder Sb = new StringBuilder("SELECT ");
            DataTable Dt = new DataTable();
            DataTable Dt2 = new DataTable();
            Dt.Columns.Add("Cod", typeof(int));Dt.Columns.Add("Des", typeof(string));
            if (Dbf)
            {
                Subruti Sbd = new Subruti();
                Dt2 = Sbd.Tabla(new StringBuilder("SELECT COSCODI,COSNOMB FROM CECOSTO order by COSCODI"), ClassParametros.ConexionDbf);
                for (int i = 0; i < Dt2.Rows.Count; i++)
                {
                    Dt.Rows.Add(Dt2.Rows[i]["COSCODI"].ToString(), Dt2.Rows[i]["COSCODI"].ToString().Trim() + " " + Dt2.Rows[i]["COSNOMB"].ToString().Trim());
                }
            }
            else
            {
                ClassBaseDatos Cbd = new ClassBaseDatos();
                Sb.Append(" CcCodigo,CcNombre FROM " + Tablas.CentroCosto.ToString());
                Sb.Append(" order by CcCodigo");
                Dt2 = Cbd.TablaConFiltro(Sb, "");
                for (int i = 0; i < Dt2.Rows.Count; i++)
                {
                    Dt.Rows.Add(Dt2.Rows[i]["CcCodigo"].ToString(), Dt2.Rows[i]["CcCodigo"].ToString().Trim() + " " + Dt2.Rows[i]["CcNombre"].ToString().Trim());
                }
            }
            return Dt;
        }

        /// <summary>
        /// Retorna DataTable para la ayuda
        /// </summary>
        /// <param name="ParaAyuda"></param>
        /// <param name="TablaR"></param>
        /// <param name="Were"></param>
        /// <returns></returns>
        public DataTable Recupera(bool ParaAyuda, string TablaR, string Were,bool Dbf)
        {
            // With Dbf true, ParaAyuda, TablaR and Were play no part. Des then holds only the
            // trimmed name, unlike RecuperaCboCc.
            StringBuilder Sb = new StringBuilder("SELECT ");
            DataTable Dt = new DataTable();
            if (Dbf)
            {
                Subruti Sbd = new Subruti();
                DataTable Dt2 = Sbd.Tabla(new StringBuilder("SELECT COSCODI,COSNOMB FROM CECOSTO order by COSCODI"), ClassParametros.ConexionDbf);
                Dt.Columns.Add("Cod", typeof(int)); Dt.Columns.Add("Des", typeof(string));
                for (int i = 0; i < Dt2.Rows.Count; i++)
                {
                    Dt.Rows.Add(Dt2.Rows[i]["COSCODI"].ToString(), Dt2.Rows[i]["COSNOMB"].ToString().Trim());
                }
            }
            else
            {
                ClassBaseDatos Cbd = new ClassBaseDatos();
                // ParaAyuda selects just the code and name columns. For an unrecognized TablaR the
                // query stays "SELECT " with nothing after it.
                if (ParaAyuda)
                {
                    if (TablaR == Tablas.CentroCosto.ToString())
                        Sb.Append(" CcCodigo,CcNombre FROM " + TablaR);
                    else if (TablaR == Tablas.CentroFamilia.ToString())
                        Sb.Append(" CcFamCodigo,CcFamNombre FROM " + TablaR);
                    else if (TablaR == Tablas.CentroGranFam.ToString())
                        Sb.Append(" CcGranFamCodigo,CcGranFamNombre FROM " + TablaR);
                    Dt = Cbd.TablaConFiltro(Sb, "");
                }
                else
                {
                    //devolveremos todo en un datatable
                    Sb.Append(" * FROM " + TablaR);
                    // Were is appended as given, so it must begin with a space and WHERE. A null
                    // Were throws on Trim.
                    if (Were.Trim().Length > 0) { Sb.Append(Were); }
                    Dt = Cbd.TablaConFiltro(TablaR, Sb.ToString());
                }
            }
            return Dt;
        }
        /// <summary>
        /// Devuelve lost campos descriptivos de la ayuda
        /// </summary>
        /// <param name="TablaA"></param>
        /// <returns></returns>
        private string CamposAyuda(string TablaA)
        {
            // This also knows CECOSTO, which DevuelveWere does not. Unknown names yield an empty
            // column list.
            string Retorna = "";
            if (TablaA == Tablas.CentroCosto.ToString())
                Retorna = " CcCodigo,CcNombre ";
            else if (TablaA == Tablas.CentroFamilia.ToString())
                Retorna = " CcFamCodigo,CcFamNombre ";
            else if (TablaA == Tablas.CentroGranFam.ToString())
                Retorna = " CcGranFamCodigo,CcGranFamNombre ";
            else if (TablaA == Tablas.CECOSTO.ToString())
                Retorna = " COSCODI,COSNOMB ";
            
                return Retorna;
        }
        /// <summary>
        /// Devuelve el nombre especifico segun la tabla - Desde la tabla indicada en la variable
        /// </summary>
        /// <param name="TablaN"></param>
        /// <param name="Codigo"></param>
        /// <returns></returns>
        public string DevuelveNombre(string TablaN, string Codigo)
        {
            string Retorna = "No existe";
            int CodigoNum;
            // Blank or non-numeric codes skip the query and return "No existe". The parsed
            // integer, not the raw text, is what goes into the filter.
            if (Codigo.Trim().Length > 0 && int.TryParse(Codigo.Trim(), out CodigoNum))
            {
                StringBuilder Sb;
                ClassBaseDatos Cbd;
                DataTable Dt;
                Sb = new StringBuilder("SELECT " + CamposAyuda(TablaN) + " FROM " + TablaN+" WHERE ");
                if (TablaN == Tablas.CentroCosto.ToString())
                    Sb.Append(" CcCodigo=" + CodigoNum);
                else if (TablaN == Tablas.CentroFamilia.ToString())
                    Sb.Append(" CcFamCodigo=" + CodigoNum);
                else if (TablaN == Tablas.CentroGranFam.ToString())
                    Sb.Append(" CcGranFamCodigo=" + CodigoNum);
                Cbd = new ClassBaseDatos();
                Dt = Cbd.TablaConFiltro(TablaN, Sb.ToString());
                if (Dt.Rows.Count > 0)
                    Retorna = Dt.Rows[0][1].ToString();
            }

            return Retorna;
        }
        public DataTable DevGranFam(string TablaGf, string Were)
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // Were is appended directly, so it must start with a space, as in the " WHERE
            // CcFamCodigo=" call from Recupera.
            DataTable Dt = Cbd.TablaConFiltro(TablaGf,"SELECT * FROM " + TablaGf + Were);
            return Dt;
        }
        /// <summary>
        /// CcCdt CcFdt CcGdt se inicializan y se llenan los DataTable respectivamente
        /// </summary>
        private void LlenaDts()
        {
            // Tabla is saved and restored because RecuperaToda builds its query from that field.
            // Each list is read from SQL only, ordered by its code.
            string Te = Tabla;
            Tabla = Tablas.CentroCosto.ToString();
            CcCDt = RecuperaToda(false);
            Tabla = Tablas.CentroFamilia.ToString();
            CcFDt = RecuperaToda(false);
            Tabla = Tablas.CentroGranFam.ToString();
            CcGDt = RecuperaToda(false);
            Tabla = Te;
        }
        #endregion
        #endregion
    }
}
