/*
 * Builds and runs database statements against either SQL Server (SqlClient) or Access (OleDb), and
 * prepares DataGridView formatting and lookup data for the rest of the program. The database is
 * chosen by comparing the shared ClassParametros.BaseDatosDefecto with TipoBd names, and
 * connection strings come from the same class. Database methods open a fresh connection for the
 * call and close it before returning. When BaseDatosDefecto names neither database, they skip
 * execution and return their default result. SqlGraba and DevSqlLike build SQL text that Graba,
 * EliminaRegistro and the scalar helpers execute, while DevFormatoDatag, TitCampo and TipoCampo
 * produce the format rows that FormateaColumDatagrid applies to a grid.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;

namespace Departamentos
{
    public partial class ClassBaseDatos
    {
        /// <summary>
        /// Deletes rows of Tabla on the selected database and returns true unless executing the
        /// statement throws. Were is passed through as complete clause text, such as "WHERE id=3".
        /// Opening the connection happens outside the try, so a connection failure propagates
        /// instead of returning false. When BaseDatosDefecto matches neither database, nothing runs
        /// and true is returned.
        /// </summary>
        public bool EliminaRegistro(string Tabla, string Were)
        {
            bool Graba = true;
            Subruti vSubruti = new Subruti();
            // The text comes from Subruti.SqlGraba, not from this class's SqlGraba, and the data
            // array passed has zero columns because a delete carries no column values.
            StringBuilder Sb = new StringBuilder(vSubruti.SqlGraba(Tabla, new string[1, 0], TipoGrabacion.DELETE.ToString(), Were, false));
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection Conw = new SqlConnection(ClassParametros.ConexionSqlServer);
                SqlCommand Comw = new SqlCommand("", Conw);
                Conw.Open();
                try
                {
                    Comw.CommandText = Sb.ToString();
                    Comw.ExecuteNonQuery();
                }
                catch
                {
                    // Execution errors are swallowed here without recording a message, unlike
                    // Graba, which stores the message in ClassParametros.Mensaje.
                    Graba = false;
                }
                // Reached after both success and a caught failure, so the connection is closed in
                // either case.
                Conw.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand Com = new OleDbCommand("", Con);
                Con.Open();
                try
                {
                    Com.CommandText = Sb.ToString();
                    Com.ExecuteNonQuery();
                }
                catch
                {
                    Graba = false;
                }
                Con.Close();
            }
            return Graba;
        }
        /// <summary>
        /// Runs one SQL text inside a transaction on the selected database. It returns false when
        /// execution or commit throws and leaves the error text in ClassParametros.Mensaje for the
        /// caller. Opening the connection and beginning the transaction sit outside the try, so
        /// connection errors propagate to the caller. ValidaBd uses this method to run table
        /// creation and change text.
        /// </summary>
        public bool Graba(string Sql)
        {
            bool Graba = true;
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection Conw = new SqlConnection(ClassParametros.ConexionSqlServer);
                SqlCommand Comw = new SqlCommand("", Conw);
                Conw.Open();
                // The transaction is attached to the command before execution so a failed
                // statement can be rolled back before the connection closes.
                SqlTransaction Trans = Conw.BeginTransaction();
                Comw.Transaction = Trans;
                try
                {
                    Comw.CommandText = Sql;
                    Comw.ExecuteNonQuery();
                    Trans.Commit();
                }
                catch (Exception Ex)
                {
                    Graba = false;
                    ClassParametros.Mensaje = Ex.Message;
                    // A rollback that itself throws is ignored so the method can still close the
                    // connection and return false.
                    try
                    {
                        Trans.Rollback();
                    }
                    catch
                    {
                        //  Nada
                    }

                }
                Conw.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {

                OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand Com = new OleDbCommand("", Con);
                Con.Open();
                OleDbTransaction Trans = Con.BeginTransaction();
                Com.Transaction = Trans;
                try
                {
                    Com.CommandText = Sql;
                    Com.ExecuteNonQuery();
                    Trans.Commit();
                }
                catch (Exception Ex)
                {
                    Graba = false;
                    ClassParametros.Mensaje = Ex.Message;
                    // Only the Access path also shows the error to the user in a message box; the
                    // SQL Server path only stores the message.
                    MessageBox.Show(Ex.Message);
                    try
                    {
                        Trans.Rollback();
                    }
                    catch
                    {
                        //  Nada
                    }
                }
                Con.Close();
            }
            return Graba;
        }

        /// <summary>
        /// Builds statement text for Tipo "INSERT", "UPDATE" or "DELETE"; any other Tipo yields an
        /// empty string. Each Datos row holds a column name, the value as text, and a type:
        /// "Numero", "Caracter", "Boleano" or "Fecha". A row with any other type keeps its column
        /// name and separator but gets no value. Date delimiters follow
        /// ClassParametros.BaseDatosDefecto.
        /// </summary>
        public string SqlGraba(string Tabla, string[,] Datos, string Tipo, string Were, bool SqlServer)
        {
            string AuxSql = "";
            StringBuilder Sql1 = new StringBuilder();
            StringBuilder Sql2 = new StringBuilder();
            DateTime Fecha;
            switch (Tipo)
            {
                // Example: rows {A,"12,5",Numero} and {B,"O'Neil",Caracter} with Tabla T give
                // "INSERT INTO T( A,B) VALUES(12.5,'O''Neil')". Sql1 collects the column list and
                // Sql2 collects the values, and the two are joined at the end.
                case "INSERT":
                    Sql1.Append("INSERT INTO " + Tabla + "( ");
                    Sql2.Append(" VALUES(");
                    // The closing parentheses are added only on the last row, so Datos needs at
                    // least one row for a complete INSERT.
                    for (int i = 0; i < Datos.GetLength(0); i++)
                    {
                        Sql1.Append(Datos[i, 0]);
                        switch (Datos[i, 2])
                        {
                            case "Numero":
                                // A comma used as the decimal separator becomes a dot, so "12,5"
                                // becomes 12.5. The rest of the value is inserted as is, so it
                                // must already be numeric text.
                                Sql2.Append(Datos[i, 1].Replace(",", "."));
                                break;
                            case "Caracter":
                                // Embedded single quotes are doubled so the value stays one SQL
                                // string literal.
                                Sql2.Append("'" + Datos[i, 1].Replace("'", "''") + "'");
                                break;
                            case "Boleano":
                                // Convert.ToBoolean accepts "True" or "False" in any letter case
                                // and produces 1 or 0. Any other text throws FormatException out
                                // of this method.
                                Sql2.Append(Convert.ToInt32(Convert.ToBoolean(Datos[i, 1])).ToString());
                                break;
                            case "Fecha":
                                // The date is parsed with the current culture. SQL Server gets the
                                // ConvfechaAno text in quotes and Access gets it between # signs.
                                // Unparseable text becomes the quoted literal '1900-01-01' on
                                // either database.
                                if (DateTime.TryParse(Datos[i, 1], out Fecha))
                                {
                                    if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
                                        Sql2.Append("'" + ConvfechaAno(Fecha) + "'");
                                    else
                                        Sql2.Append("#" + ConvfechaAno(Fecha) + "#");
                                }
                                else
                                    Sql2.Append("'1900-01-01'");
                                break;
                        }
                        // The last row closes both the column list and the value list; earlier
                        // rows add a comma to each.
                        if (i + 1 == Datos.GetLength(0))
                        {
                            Sql1.Append(")");
                            Sql2.Append(")");
                        }
                        else
                        {
                            Sql1.Append(",");
                            Sql2.Append(",");
                        }
                    }
                    break;
                case "UPDATE":
                    Sql1.Append("UPDATE " + Tabla + " SET ");
                    for (int i = 0; i < Datos.GetLength(0); i++)
                    {
                        // UPDATE writes name=value pairs using the same value rules as INSERT,
                        // except that dates are always quoted, even for Access.
                        Sql1.Append(Datos[i, 0] + "=");
                        switch (Datos[i, 2])
                        {
                            case "Numero":
                                Sql1.Append(Datos[i, 1].Replace(",", "."));
                                break;
                            case "Caracter":
                                Sql1.Append("'" + Datos[i, 1].Replace("'", "''") + "'");
                                break;
                            case "Boleano":
                                Sql1.Append(Convert.ToInt32(Convert.ToBoolean(Datos[i, 1])).ToString());
                                break;
                            case "Fecha":
                                if (DateTime.TryParse(Datos[i, 1], out Fecha))
                                {
                                    Sql1.Append("'" + ConvfechaAno(Fecha) + "'");
                                }
                                else
                                    Sql1.Append("'1900-01-01'");
                                break;
                        }
                        // No comma follows the last pair, so the SET list ends cleanly before the
                        // optional WHERE text.
                        if (i + 1 == Datos.GetLength(0))
                        {

                        }
                        else
                        {
                            Sql1.Append(",");
                        }
                    }
                    // Were is appended only when it is longer than two characters, so empty text
                    // gives an UPDATE with no condition that affects every row. Were must include
                    // the WHERE keyword itself.
                    if (Were.Length > 2)
                    {
                        Sql1.Append(" " + Were);
                    }
                    break;
                case "DELETE":
                    // The same Were rule applies, so without a condition the DELETE removes every
                    // row of the table.
                    Sql1.Append("DELETE FROM  " + Tabla);
                    if (Were.Length > 2)
                    {
                        Sql1.Append(" " + Were);
                    }
                    break;
            }
            // Sql2 is filled only by INSERT, so for UPDATE and DELETE it adds nothing.
            AuxSql = Sql1.ToString() + Sql2.ToString();
            return AuxSql;
        }
        /// <summary>
        /// Formats a date as year followed by the two-digit month and two-digit day. With month 7
        /// and day 9, SQL Server gets the year followed by "0709", and Access or any other setting
        /// gets the year followed by "-07-09". The year is not padded.
        /// </summary>
        public string ConvfechaAno(DateTime Fecha)
        {
            string Dia;
            string Mes, Ano;
            string FechaLarga = "";
            Dia = Fecha.Day.ToString().PadLeft(2, '0');
            Mes = Fecha.Month.ToString().PadLeft(2, '0');
            Ano = Fecha.Year.ToString();
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                FechaLarga = Ano + Mes + Dia;
            }
            else
            {
                FechaLarga = Ano + "-" + Mes + "-" + Dia;

            }
            return FechaLarga;
        }
        /// <summary>
        /// Produces format rows for FormateaColumDatagrid from the field names that DatosCbo
        /// returns. Every row gets the header "Código", the first field gets code "n"
        /// (right-aligned, no decimals), and the remaining fields get code "c" (left-aligned).
        /// </summary>
        public string[,] DevFormatoDg(string Tabla)
        {
            string[,] Formato = new string[2, 3];
            string[] Arreglo = DatosCbo(Tabla);
            for (int i = 0; i < Arreglo.Length; i++)
            {
                Formato[i, 0] = Arreglo[i];
                Formato[i, 1] = "Código";
                if (i == 0)
                {
                    Formato[i, 2] = "n";
                }
                else
                    Formato[i, 2] = "c";
            }
            return Formato;
        }
        /// <summary>
        /// Uses the same row pattern as the overload above, but the array has one row per column of
        /// Dt. Rows beyond the number of names from DatosCbo stay null.
        /// </summary>
        public string[,] DevFormatoDg(string Tabla, DataTable Dt)
        {
            string[,] Formato = new string[Dt.Columns.Count, 3];
            string[] Arreglo = DatosCbo(Tabla);
            for (int i = 0; i < Arreglo.Length; i++)
            {
                Formato[i, 0] = Arreglo[i];
                Formato[i, 1] = "Código";
                if (i == 0)
                {
                    Formato[i, 2] = "n";
                }
                else
                    Formato[i, 2] = "c";
            }
            return Formato;

        }
        /// <summary>
        /// Builds one format row per column of Dt, in column order. Each row holds the column name,
        /// a header looked up by TitCampo in Campos(Tabla), and a code from TipoCampo derived from
        /// the column's .NET type. The result feeds FormateaColumDatagrid.
        /// </summary>
        public string[,] DevFormatoDatag(string Tabla, DataTable Dt)
        {
            string[,] Formatos = Campos(Tabla);
            DataColumnCollection DataCol = Dt.Columns;
            string[,] DatosDatag = new string[DataCol.Count, 3];
            for (int i = 0; i < DataCol.Count; i++)
            {
                DatosDatag[i, 0] = DataCol[i].ColumnName;
                DatosDatag[i, 1] = TitCampo(DataCol[i].ColumnName, Formatos);
                DatosDatag[i, 2] = TipoCampo(DataCol[i].DataType.ToString());
            }
            return DatosDatag;
        }
        /// <summary>
        /// Returns the title stored in position 4 of the Cmp row whose position 0 equals
        /// NombreCampo. The lookup happens only when Cmp has at least five columns. The first match
        /// wins and the comparison is exact and case-sensitive. When there is no match or the title
        /// is empty, the field name itself is returned.
        /// </summary>
        private string TitCampo(string NombreCampo, string[,] Cmp)
        {
            string Tit = NombreCampo;
            if (Cmp.GetLength(1) > 4)
            {
                for (int i = 0; i < Cmp.GetLength(0); i++)
                {
                    if (Cmp[i, 0] == NombreCampo)
                    {
                        if (Cmp[i, 4] != "")
                        {
                            Tit = Cmp[i, 4];
                        }
                        break;
                    }
                }
            }
            return Tit;
        }
        /// <summary>
        /// Maps a full .NET type name, compared case-insensitively, to a format code. Int32, Int64,
        /// Double and Single give "n", DateTime gives "f", and everything else, including String
        /// and Decimal, gives "t". FormateaColumDatagrid has no "t" case, so those columns get only
        /// their header text. "n" columns show no decimals, so a Double of 12.7 displays as 13.
        /// </summary>
        public string TipoCampo(string DtType)
        {
            string TipoC = "t";
            string Tipo = DtType.ToUpper();
            string[,] AuxTipos = new string[,]{
            {"SYSTEM.INT32","n"},
            {"SYSTEM.INT64","n"},
            {"SYSTEM.STRING","t"},
            {"SYSTEM.DATETIME","f"},
            {"SYSTEM.DOUBLE","n"},
            {"SYSTEM.SINGLE","n"}};
            for (int i = 0; i < AuxTipos.GetLength(0); i++)
            {
                if (AuxTipos[i, 0] == Tipo)
                {
                    TipoC = AuxTipos[i, 1];
                    break;
                }
            }
            return TipoC;
        }
        /// <summary>
        /// Derives the format rows from the table's columns and applies them in one call.
        /// </summary>
        public void FormateaColumDatagrid(string Tabla, ref DataGridView Datag, DataTable Dt)
        {
            FormateaColumDatagrid(DevFormatoDatag(Tabla, Dt), ref Datag);
        }
        /// <summary>
        /// Each row of Formatos is a column name, its header and a format code.
        /// </summary>
        public void FormateaColumDatagrid(string[,] Formatos, ref DataGridView Datag)
        {
            // All column headers are centered once, before the per-column cell styles are applied.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Datag.ColumnHeadersDefaultCellStyle = style;

            // Every name in Formatos must be an existing column of Datag because columns are
            // looked up by name.
            for (int i = 0; i < Formatos.GetLength(0); i++)
            {
                Datag.Columns[Formatos[i, 0]].HeaderText = Formatos[i, 1];
                // A code not listed below still sets the header text but leaves the cell style
                // unchanged.
                switch (Formatos[i, 2])
                {
                    case "c":
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        break;
                    case "n":
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Format = "n0";
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "cta":
                        // The custom pattern groups the digits from the right, so 1010001 displays
                        // as 10-10-001.
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Format = "##-##-###";
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "f":
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "1":
                        // Shows one decimal with group separators, so 1234.56 displays as 1,234.6
                        // where a comma is the group separator.
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Format = "0,0.0";
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "2":
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Format = "n2";
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "3":
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Format = "n3";
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "4":
                        // Shows four decimals with group separators; "2" and "3" above use the
                        // standard n2 and n3 formats instead.
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Format = "0,0.0000";
                        Datag.Columns[Formatos[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                }
            }
        }
        /// <summary>
        /// Hides each named column; every name must exist in the grid.
        /// </summary>
        public void NoMostrarColumna(string[] Campos, ref DataGridView Datag)
        {
            for (int i = 0; i < Campos.Length; i++)
            {
                Datag.Columns[Campos[i]].Visible = false;
            }
        }
        /// <summary>
        /// Builds a help search query over the fields that CamposAyuda lists for TablaL. Codigo
        /// true filters on the first field (the code), and false filters on the upper-cased name
        /// fields. A blank Filter adds no WHERE, but each case except the code default still
        /// appends its ORDER BY. Example on SQL Server for PLCUENT, false, "caja": "SELECT
        /// PCTCODI,PCTNOMB FROM PLCUENT WHERE PCTCODI&gt;0 AND
        /// SUBSTRING(STR((PCTCODI)),5,3)&lt;&gt;'000' AND UPPER(PCTNOMB) LIKE '%caja%' ORDER BY
        /// PCTNOMB".
        /// </summary>
        public string DevSqlLike(string TablaL, bool Codigo, string Filtro)
        {
            string[] CamposA = CamposAyuda(TablaL, false).Split(',');
            StringBuilder SqlA = new StringBuilder("SELECT " + CamposAyuda(TablaL, false) + " FROM " + TablaL);
            StringBuilder Wh = new StringBuilder();
            string AuxTipo = ClassParametros.BaseDatosDefecto;
            // Quotes are doubled so the filter stays inside the LIKE literal. The % signs on both
            // sides match the text anywhere in the field.
            string FiltroLike = Filtro.Replace("'", "''");
            if (Filtro.Trim().Length > 0)
            {
                Wh.Append(" WHERE ");
            }
            if (Codigo)
            {
                switch (TablaL)
                {
                    case "PLCUENT":
                        if (Filtro.Trim().Length > 0)
                        {
                            Wh.Append("PCTCODI>0 AND ");
                            // Excludes code 0 and codes whose characters 5 to 7 of their text form
                            // '000'. DevStr returns an unclosed call, and this line closes it. SQL
                            // Server gets SUBSTRING(STR((PCTCODI)),5,3) and Access gets
                            // MID(TRIM(STR(INT(PCTCODI))),5,3).
                            Wh.Append(DevStr("Subst", AuxTipo, "PCTCODI") + ")),5,3)<>'000' AND ");
                            Wh.Append(CamposA[0] + " LIKE '%" + FiltroLike + "%'");
                        }
                        Wh.Append(" ORDER BY PCTCODI");
                        break;
                    default:
                        if (Filtro.Trim().Length > 0)
                        {
                            Wh.Append(CamposA[0] + " LIKE '%" + FiltroLike + "%'");
                        }
                        break;
                }
            }
            else
            {
                switch (TablaL)
                {
                    case "Clientes":
                        if (Filtro.Trim().Length > 0)
                        {
                            // Joins the company name with both surnames and upper-cases the
                            // result; the ") LIKE" below closes the UPPER or UCASE call opened by
                            // DevStr. Null surnames are replaced by a space through the "Case"
                            // fragment, so a missing surname does not turn the whole joined value
                            // null.
                            Wh.Append(DevStr("Uper", AuxTipo, CamposA[2]));
                            Wh.Append("+' '+ " + DevStr("Case", AuxTipo, "CApPaterno"));
                            Wh.Append("+' '+" + DevStr("Case", AuxTipo, "CApMaterno"));
                            Wh.Append(") LIKE '%" + FiltroLike + "%'");
                        }
                        Wh.Append(" ORDER BY CNombreRs,CApPaterno,CApMaterno");
                        break;
                    case "Empresas":
                        if (Filtro.Trim().Length > 0)
                        {
                            // Follows the same pattern as Clientes, using the Empresas name and
                            // surname fields.
                            Wh.Append(DevStr("Uper", AuxTipo, CamposA[2]));
                            Wh.Append("+' '+ " + DevStr("Case", AuxTipo, "EmApPaterno"));
                            Wh.Append("+' '+" + DevStr("Case", AuxTipo, "EmpMaterno"));
                            Wh.Append(") LIKE '%" + FiltroLike + "%'");
                        }
                        Wh.Append(" ORDER BY EmNombreRs,EmApPaterno,EmpMaterno");
                        break;
                    case "PLCUENT":
                        if (Filtro.Trim().Length > 0)
                        {
                            Wh.Append("PCTCODI>0 AND ");
                            Wh.Append(DevStr("Subst", AuxTipo, "PCTCODI") + ")),5,3)<>'000' AND ");
                            Wh.Append(DevStr("Uper", AuxTipo, CamposA[1]));
                            Wh.Append(") LIKE '%" + FiltroLike + "%'");
                        }
                        Wh.Append(" ORDER BY PCTNOMB");
                        break;
                    default:
                        if (Filtro.Trim().Length > 0)
                        {
                            // For other tables, the upper-cased second field is searched and
                            // results are ordered by the first field.
                            Wh.Append(DevStr("Uper", ClassParametros.BaseDatosDefecto, CamposA[1]));
                            Wh.Append(") LIKE '%" + FiltroLike + "%'");
                        }
                        Wh.Append(" ORDER BY " + CamposA[0]);
                        break;
                }
            }
            return SqlA.ToString() + Wh.ToString();
        }
        /// <summary>
        /// Returns the comma-separated help fields for a table by comparing it with the Tablas enum
        /// names. Other tables fall back to the first two names from DatosCbo. DevSqlLike splits
        /// this text on commas and reads entries 0 and 1, plus entry 2 for Clientes and Empresas,
        /// which list five fields. Trailing spaces in some lists do no harm in the SQL.
        /// </summary>
        private string CamposAyuda(string TablaC, bool WereBusca)
        {
            string Campos = "";
            if (TablaC == Tablas.CentroCosto.ToString())
            {
                Campos = "CcCodigo,CcNombre ";
            }
            else if (TablaC == Tablas.CentroFamilia.ToString())
            {
                Campos = "CcFamCodigo,CcFamNombre ";
            }
            else
                if (TablaC == Tablas.CentroGranFam.ToString())
                {
                    Campos = "CcGranFamCodigo,CcGranFamNombre ";
                }
                else if (TablaC == Tablas.PLCUENT.ToString())
                {
                    Campos = "PCTCODI,PCTNOMB";
                }
                else if (TablaC == Tablas.Clientes.ToString())
                {
                    Campos = "CRut,CDv,CNombreRs,CApPaterno,CApMaterno";
                }
                else if (TablaC == Tablas.Empresas.ToString())
                {
                    Campos = "EmRut,EmDv,EmNombreRs,EmApPaterno,EmpMaterno";
                }
                else
                {
                    string[] Campo = DatosCbo(TablaC);
                    Campos = Campo[0] + "," + Campo[1];
                }
            return Campos;
        }
        /// <summary>
        /// Returns a dialect-specific SQL fragment. Cual is "Case", "Uper" or "Subst", and Lenguaje
        /// is "Access" or "SqlServer", the same text as the TipoBd names. "Uper" and "Subst" leave
        /// their calls open, so the caller must append the closing parentheses. An unknown
        /// combination returns an empty string.
        /// </summary>
        private string DevStr(string Cual, string Lenguaje, string Campo)
        {
            string Aux = "";
            switch (Cual)
            {
                case "Case":
                    switch (Lenguaje)
                    {
                        case "Access":
                            Aux = "IIF(" + Campo + " IS NULL,' '," + Campo + ")";
                            break;
                        case "SqlServer":
                            Aux = " CASE WHEN " + Campo + " IS NULL THEN ' ' ELSE " + Campo + " END ";
                            break;
                    }
                    break;
                case "Uper":
                    switch (Lenguaje)
                    {
                        case "Access":
                            Aux = "UCASE(" + Campo;
                            break;
                        case "SqlServer":
                            Aux = "UPPER(" + Campo;
                            break;
                    }
                    break;
                case "Subst":
                    switch (Lenguaje)
                    {
                        case "Access":
                            Aux = "MID(TRIM(STR(INT(" + Campo + ")";
                            break;
                        case "SqlServer":
                            Aux = "SUBSTRING(STR((" + Campo;
                            break;
                    }
                    break;
            }
            return Aux;
        }
        /// <summary>
        /// Maps DBF field names (the keys) to table field names (the values) for "Comprobantes" and
        /// "CentroCosto". Any other table gives an empty dictionary. The CentroCosto pair matches
        /// the COSCODI and COSNOMB fields that the DBF branch of LlenaCtaCc reads.
        /// </summary>
        public Dictionary<string, string> CamposEquiv(bool Dbf, string Tabla)
        {
            Dictionary<string, string> Campos = new Dictionary<string, string>();
            switch (Tabla)
            {
                case "Comprobantes":
                    Campos.Add("CODETIP", "cbtTipo");
                    Campos.Add("CODENUM", "cbtNumero");
                    Campos.Add("CODEFEC", "cbtFechaEmi");
                    Campos.Add("CODECUE", "cbtCuenta");
                    Campos.Add("CODECEN", "cbtCcosto");
                    Campos.Add("CODENOM", "cbtNombre");
                    Campos.Add("CODEGLO", "cbtGlosa");
                    Campos.Add("CODEANA", "cbtRut");
                    Campos.Add("CODENUE", "cbtDocum");
                    Campos.Add("CODEFVE", "cbtFechaVen");
                    Campos.Add("CODEDEB", "cbtDebe");
                    Campos.Add("CODEHAB", "cbtHaber");
                    Campos.Add("CODEDUF", "cbtDebeUf");
                    Campos.Add("CODEHUF", "cbtHaberUf");
                    Campos.Add("CODEGLGR", "cbtGlosaGral");
                    Campos.Add("CODELIN", "cbtLinea");
                    break;
                case "CentroCosto":
                    Campos.Add("COSCODI", "CcCodigo");
                    Campos.Add("COSNOMB", "CcNombre");
                    break;
            }
            return Campos;
        }
        public string TablasEquivalentes(string Tabla, bool Dbf)
        {
            string Nombre = "";
            Dictionary<string, string> Nombres = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> keyValuePair in Nombres)
            {
                if (Dbf)
                {
                    if (keyValuePair.Key == Tabla)
                    {
                        Nombre = keyValuePair.Value;
                        break;
                    }
                }
                else
                {
                    if (keyValuePair.Value == Tabla)
                    {
                        Nombre = keyValuePair.Key;
                        break;
                    }

                }
            }
            return Nombre;
        }
        public byte[] RecuperaLogo(string Rut)
        {
            byte[] imagen = new byte[1];
            return imagen;

        }
        /// <summary>
        /// Returns the next value as MAX(Campo)+1, so a maximum of 41 gives 42. On an empty table
        /// MAX is DBNull, whose text is empty, so the parse fails and 1 is returned. Non-integer
        /// text, or a BaseDatosDefecto that names neither database, also gives 1.
        /// </summary>
        public int DevMax(string Tabla, string Campo)
        {
            int Max = 0;
            string Mx = "";
            StringBuilder Sb = new StringBuilder("Select MAX(" + Campo + ")");
            Sb.Append(" from " + Tabla);
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection Con = new SqlConnection(ClassParametros.ConexionSqlServer);
                SqlCommand Com = new SqlCommand(Sb.ToString(), Con);
                Con.Open();
                Mx = Com.ExecuteScalar().ToString();
                Int32.TryParse(Mx, out Max);
                Con.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand Com = new OleDbCommand(Sb.ToString(), Con);
                Con.Open();
                Mx = Com.ExecuteScalar().ToString();
                Int32.TryParse(Mx, out Max);
                Con.Close();
            }
            return Max + 1;
        }
        /// <summary>
        /// Loads a delimited text file into a DataTable whose columns are all strings, named C0, C1
        /// and so on. The number of columns comes from the second line, so a second line "a;b;c"
        /// with ';' gives C0 to C2. The file needs at least two lines. A later line with more
        /// fields than the second line fails on the missing column, and one with fewer fields
        /// leaves the remaining cells DBNull.
        /// </summary>
        public DataTable Leertxt(string archivo, char Separador)
        {
            DataTable Dt = new DataTable();
            StreamReader sr = new StreamReader(archivo);
            string linea = sr.ReadLine();
            linea = sr.ReadLine();
            string[] CBTE = linea.Split(Separador);
            int iNc = CBTE.Length;
            for (int i = 0; i < iNc; i++)
            {
                Dt.Columns.Add("C" + i.ToString().Trim(), typeof(string));
            }
            string[] Datos = new string[1] { "" };
            // Reopening the reader restarts from the top, so the first line, skipped while
            // counting columns, is loaded as a row too.
            sr.Close();
            sr = new StreamReader(archivo);
            while (!sr.EndOfStream)
            {
                linea = sr.ReadLine();
                Datos = linea.Split(Separador);
                DataRow Dr = Dt.NewRow();
                for (int i = 0; i < Datos.Length; i++)
                {
                    Dr["C" + i.ToString().Trim()] = Datos[i];
                }
                Dt.Rows.Add(Dr);
            }
            sr.Close();
            return Dt;
        }
        /// <summary>
        /// Returns the current MAX(Campo) itself, without the +1 that DevMax adds. On an empty
        /// table Convert.ToInt32 of DBNull throws InvalidCastException, which is swallowed, leaving
        /// 0. Opening the connection is outside the try, so connection errors still propagate.
        /// </summary>
        public int Folio(string Tabla, string Campo)
        {
            int Folio = 0;
            StringBuilder Sb = new StringBuilder("SELECT MAX(" + Campo + ")");
            Sb.Append(" FROM " + Tabla);
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection Con = new SqlConnection(ClassParametros.ConexionDefecto);
                SqlCommand Com = new SqlCommand(Sb.ToString(), Con);
                Con.Open();
                try
                {
                    Folio = Convert.ToInt32(Com.ExecuteScalar());
                }
                catch
                { }
                Con.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand Com = new OleDbCommand(Sb.ToString(), Con);
                Con.Open();
                try
                {
                    Folio = Convert.ToInt32(Com.ExecuteScalar());
                }
                catch
                { }
                Con.Close();
            }
            return Folio;
        }
        /// <summary>
        /// Ensures Tabla exists with its expected fields. It reads the user-table list through
        /// ConexionSisconta, then takes SQL text from DevuelveStringTabla: with a third argument of
        /// false when the table is missing, and true when it exists but SiFaltanCampos reports
        /// missing fields. That text runs through Graba, which picks its own connection from
        /// BaseDatosDefecto. Graba's result is not checked here; a failure message ends up in
        /// ClassParametros.Mensaje.
        /// </summary>
        public void ValidaBd(string Tabla)
        {

            OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionSisconta);
            Con.Open();
            // The fourth restriction value, "TABLE", limits the OLE DB schema rows to user tables,
            // leaving out views and system tables.
            DataTable AuxDt = Con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            Con.Close();
            bool Tablaexiste = true;
            DataRow[] AuxDtR = AuxDt.Select("TABLE_NAME='" + Tabla + "'");
            StringBuilder Sb = new StringBuilder();
            if (AuxDtR.Length == 0)
            {
                Sb.Append(DevuelveStringTabla(Tabla, false, false));
            }
            else
            {
                if (SiFaltanCampos(Tabla))
                {
                    Sb.Append(DevuelveStringTabla(Tabla, false, true));
                }
                else
                {
                    // Set to false only when the table exists with all its fields, so Graba is
                    // skipped. In the other two branches it stays true and the built text runs.
                    Tablaexiste = false;
                }
            }
            if (Tablaexiste)
            {
                Graba(Sb.ToString());
            }

        }
        /// <summary>
        /// Writes the name of each account (Cta true) or cost centre into CampoNombre by matching
        /// CampoCtaCc against PLCUENT or CentroCosto. The whole lookup table is loaded once and
        /// then searched in memory for each row.
        /// </summary>
        public void LlenaCtaCc(ref DataTable Dt, string CampoCtaCc, string CampoNombre, bool Cta)
        {
            string Tabla = "";
            if (Cta)
            {
                Tabla = Tablas.PLCUENT.ToString();
            }
            else
            {
                Tabla = Tablas.CentroCosto.ToString();
            }
            DataTable DtCta = TablaConFiltro(new StringBuilder("Select * from " + Tabla), "");
            DataRow[] Dr;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                if (Cta)
                {
                    // The code is placed in the filter unquoted, so it must be numeric text. An
                    // empty code makes the expression invalid and Select throws.
                    Dr = DtCta.Select("PCTCODI=" + Dt.Rows[i][CampoCtaCc].ToString());
                }
                else
                {
                    Dr = DtCta.Select("CcCodigo=" + Dt.Rows[i][CampoCtaCc].ToString());
                }
                // Rows without a match keep their current name. When several rows match, only the
                // first is used, and its name is trimmed.
                if (Dr.Length > 0)
                {
                    if (Cta)
                    {
                        Dt.Rows[i][CampoNombre] = Dr[0]["PCTNOMB"].ToString().Trim();
                    }
                    else
                    {
                        Dt.Rows[i][CampoNombre] = Dr[0]["CcNombre"].ToString().Trim();
                    }
                }
            }
        }
        /// <summary>
        /// Replaces DBNull with 0 in Decimal, Int32, Int64 and Double columns, and with "" in
        /// String columns, across every row. Columns of other types, such as dates or Single, are
        /// left untouched.
        /// </summary>
        public void LlenaCeroNuloTodo(ref DataTable Dt)
        {
            DataColumnCollection Dtc = Dt.Columns;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                for (int j = 0; j < Dtc.Count; j++)
                {
                    switch (Dtc[j].DataType.ToString())
                    {
                        case "System.Decimal":
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Double":
                            if (Dt.Rows[i][Dtc[j].ColumnName] == System.DBNull.Value)
                            {
                                Dt.Rows[i][Dtc[j].ColumnName] = 0;
                            }
                            break;
                        case "System.String":
                            if (Dt.Rows[i][Dtc[j].ColumnName] == System.DBNull.Value)
                            {
                                Dt.Rows[i][Dtc[j].ColumnName] = "";
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs a scalar query and returns its result as a double. A DBNull result becomes empty
        /// text, which fails to parse and gives 0. Both the ToString and the parse use the current
        /// culture, so the decimal separator round-trips.
        /// </summary>
        public double DevTotDouble(StringBuilder Sb)
        {
            double Tot = 0;
            string Aux = "";
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection Con = new SqlConnection(ClassParametros.ConexionSqlServer);
                SqlCommand Com = new SqlCommand(Sb.ToString(), Con);
                Con.Open();
                Aux = Com.ExecuteScalar().ToString();
                Con.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand Com = new OleDbCommand(Sb.ToString(), Con);
                Con.Open();
                Aux = Com.ExecuteScalar().ToString();
                Con.Close();
            }
            double.TryParse(Aux, out Tot);
            return Tot;
        }
        /// <summary>
        /// Works like DevTotDouble but parses into a 64-bit integer, so a result with a fractional
        /// part fails to parse and gives 0.
        /// </summary>
        public Int64 DevTotInt64(StringBuilder Sb)
        {
            Int64 Tot = 0;
            string Aux = "";
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection Con = new SqlConnection(ClassParametros.ConexionSqlServer);
                SqlCommand Com = new SqlCommand(Sb.ToString(), Con);
                Con.Open();
                Aux = Com.ExecuteScalar().ToString();
                Con.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection Con = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand Com = new OleDbCommand(Sb.ToString(), Con);
                Con.Open();
                Aux = Com.ExecuteScalar().ToString();
                Con.Close();
            }
            Int64.TryParse(Aux, out Tot);
            return Tot;
        }

        /// <summary>
        /// Fills names in the same way as the four-argument overload, but can read the lookup data
        /// from DBF sources. The account chart always comes from ClassPlanCuentas(Dbf) with PCTCODI
        /// and PCTNOMB. Cost centres use COSCODI and COSNOMB when Dbf is true, and CcCodigo and
        /// CcNombre otherwise.
        /// </summary>
        public void LlenaCtaCc(ref DataTable Dt, string CampoCtaCc, string CampoNombre, bool Cta, bool Dbf)
        {
            DataTable DtCta = new DataTable();
            if (Cta)
            {
                ClassPlanCuentas PlanCuenta = new ClassPlanCuentas(Dbf);
                // Recupera must run before c_DtPlcuents is read so that the table is filled.
                PlanCuenta.Recupera();
                DtCta = PlanCuenta.c_DtPlcuents;
            }
            else
            {
                ClassCcosto vCcosto = new ClassCcosto();
                vCcosto.C_Tabla = Tablas.CentroCosto.ToString();
                if (Dbf)
                {
                    // RecuperaDbf fills CcDbf_, which is read on the next line.
                    vCcosto.RecuperaDbf();
                    DtCta = vCcosto.CcDbf_;
                }
                else
                {
                    DtCta = vCcosto.RecuperaToda(false);
                }
            }
            DataRow[] Dr;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                if (Cta)
                {
                    Dr = DtCta.Select("PCTCODI=" + Dt.Rows[i][CampoCtaCc].ToString());
                }
                else
                {
                    if (Dbf)
                    {
                        // Codes are inserted unquoted here as well, so CampoCtaCc must hold
                        // numeric text.
                        Dr = DtCta.Select("COSCODI=" + Dt.Rows[i][CampoCtaCc].ToString());
                    }
                    else
                    {
                        Dr = DtCta.Select("CcCodigo=" + Dt.Rows[i][CampoCtaCc].ToString());
                    }
                }
                if (Dr.Length > 0)
                {
                    if (Cta)
                    {
                        Dt.Rows[i][CampoNombre] = Dr[0]["PCTNOMB"].ToString().Trim();
                    }
                    else
                    {
                        if (Dbf)
                        {
                            Dt.Rows[i][CampoNombre] = Dr[0]["COSNOMB"].ToString().Trim();
                        }
                        else
                        {
                            Dt.Rows[i][CampoNombre] = Dr[0]["CcNombre"].ToString().Trim();
                        }
                    }
                }
            }
        }

    }
}
