/*
 * Builds and runs SQL against the backend named by ClassParametros.BaseDatosDefecto: SQL Server
 * through SqlClient, or Access through OleDb. It generates CREATE or ALTER TABLE text from the
 * field definitions that Campos returns, checks which tables and columns exist, fetches filtered
 * tables and counts, and feeds combo boxes. DevuelveStringTabla drives the schema path:
 * SiFaltanCampos decides whether an ALTER prefix is needed, CamposDeTablas picks the fields, and
 * TipoDato turns each type keyword into a column type for the current backend. Combo data comes
 * from TablaCombo, which takes either a fixed list from RegCombo for names in TbVir or a query
 * built from the column names in DatosCbo. Methods that touch the database build their own
 * connection or adapter on each call and share only the static ClassParametros settings.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;

namespace Departamentos
{
    public partial class ClassBaseDatos
    {
        /// <summary>
        /// Returns either a full CREATE TABLE statement or an ALTER TABLE ... ADD list for the
        /// fields the table still lacks. Each column type is chosen by TipoDato from
        /// ClassParametros.BaseDatosDefecto. Example on SQL Server with nullable fields A ENTERO
        /// and B CARACTER length 10, Modifica false: "CREATE TABLE T(A INT DEFAULT (0) ,B
        /// VARCHAR(10) DEFAULT '' )".
        /// </summary>
        public string DevuelveStringTabla(string Tabla, bool SqlServer, bool Modifica)
        {
            StringBuilder SB = new StringBuilder();
            string[,] Campos = new string[1, 0];
            if (!Modifica)
            {
                SB.Append("CREATE TABLE " + Tabla + "(");
            }
            else
            {
                // When Modifica is true and no field is missing, no prefix is written and
                // CamposDeTablas returns zero rows, so the result is an empty string.
                if (SiFaltanCampos(Tabla))
                {
                    SB.Append("ALTER TABLE " + Tabla + " ADD ");
                }
            }
            Campos = CamposDeTablas(Tabla, SqlServer, Modifica);
            for (int i = 0; i < Campos.GetLength(0); i++)
            {
                SB.Append(Campos[i, 0] + " " + Campos[i, 1]);
                // Fields are separated by commas. Only the CREATE form gets the closing
                // parenthesis after the last field, because the ALTER ... ADD list is written
                // without parentheses.
                if (i + 1 == Campos.GetLength(0))
                {
                    if (!Modifica) SB.Append(")");
                }
                else
                {
                    SB.Append(",");
                }
            }
            return SB.ToString();
        }
        /// <summary>
        /// Reads at most one row of the existing table just to get its column names. It returns
        /// true at the first defined field whose name is not among them. If the backend name
        /// matches neither case, the DataTable has no columns, so any defined field counts as
        /// missing.
        /// </summary>
        public bool SiFaltanCampos(string Tabla)
        {
            bool SiFalta = false;
            var tCampos = Campos(Tabla);
            DataTable DtYaExisten = new DataTable();
            switch (ClassParametros.BaseDatosDefecto)
            {
                case "Access":
                    var cOleDb = new OleDbConnection(ClassParametros.ConexionDefecto);
                    // The adapter opens and closes the connection itself during Fill; TOP 1 keeps
                    // the data read to a single row, since only the column schema is used.
                    var dbOleDb = new OleDbDataAdapter("SELECT TOP 1 * FROM " + Tabla, cOleDb);
                    dbOleDb.Fill(DtYaExisten);
                    break;
                case "SqlServer":
                    var cSqlServer = new SqlConnection(ClassParametros.ConexionSqlServer);
                    var dbSqlServer = new SqlDataAdapter("SELECT TOP 1 * FROM " + Tabla, cSqlServer);
                    dbSqlServer.Fill(DtYaExisten);
                    break;
            }
            var DcYaExisten = DtYaExisten.Columns;
            for (int I = 0; I < tCampos.GetLength(0); I++)
            {
                if (!DcYaExisten.Contains(tCampos[I, 0]))
                {
                    SiFalta = true;
                    break;
                }
            }
            return SiFalta;
        }
        /// <summary>
        /// Returns one row per field, with column 0 holding the name and column 1 the SQL type
        /// text; columns 2 and 3 of the result are left null. With Modifica true only the fields
        /// absent from the live table are included, otherwise all of them.
        /// </summary>
        public string[,] CamposDeTablas(string Tabla, bool SqlServer, bool Modifica)
        {
            string[,] CamposTabla = new string[1, 0];
            var tCampos = Campos(Tabla);
            int Sumador = 0;
            if (Modifica) // Este registro me retorna los campos que modificaré ó crearé
            {
                DataTable DtYaExisten = new DataTable();
                switch (ClassParametros.BaseDatosDefecto)
                {
                    case "Access":
                        var cOleDb = new OleDbConnection(ClassParametros.ConexionDefecto);
                        var dbOleDb = new OleDbDataAdapter("SELECT TOP 1 * FROM " + Tabla, cOleDb);
                        dbOleDb.Fill(DtYaExisten);
                        break;
                    case "SqlServer":
                        var cSqlServer = new SqlConnection(ClassParametros.ConexionSqlServer);
                        var dbSqlServer = new SqlDataAdapter("SELECT TOP 1 * FROM " + Tabla, cSqlServer);
                        dbSqlServer.Fill(DtYaExisten);
                        break;
                }
                var DcYaExisten = DtYaExisten.Columns;
                // The first pass only counts missing fields, because a rectangular array must be
                // sized before it is filled; the second pass fills it in the same order.
                for (int i = 0; i < tCampos.GetLength(0); i++)
                {
                    if (!DcYaExisten.Contains(tCampos[i, 0]))
                    {
                        ++Sumador;
                    }
                }
                // If every field already exists, Sumador is 0 and the result has zero rows.
                CamposTabla = new string[Sumador, 4];
                Sumador = 0;
                for (int i = 0; i < tCampos.GetLength(0); i++)
                {
                    if (!DcYaExisten.Contains(tCampos[i, 0]))
                    {
                        CamposTabla[Sumador, 0] = tCampos[i, 0];
                        CamposTabla[Sumador, 1] = TipoDato(ref tCampos, i);
                        ++Sumador;
                    }
                }
            }
            else
            {
                CamposTabla = new string[tCampos.GetLength(0), 4];
                for (int i = 0; i < tCampos.GetLength(0); i++)
                {
                    CamposTabla[i, 0] = tCampos[i, 0];
                    CamposTabla[i, 1] = TipoDato(ref tCampos, i);
                }
            }
            return CamposTabla;
        }
        /// <summary>
        /// Reads row Registro of the field table: column 1 holds the type keyword, column 2 the
        /// length for CARACTER, and column 3 set to "NO" adds NOT NULL, which happens on SQL Server
        /// only. An unknown keyword yields an empty string. Example: CARACTER, length 30, "NO"
        /// gives "VARCHAR(30) NOT NULL DEFAULT '' " on SQL Server and "CHAR(30)" otherwise.
        /// </summary>
        private string TipoDato(ref string[,] Campos, int Registro)
        {
            bool SqlServer = true;
            // Any backend name other than the SqlServer enum name takes the Access-style branch of
            // every case below.
            if (ClassParametros.BaseDatosDefecto != TipoBd.SqlServer.ToString()) SqlServer = false;
            StringBuilder SB = new StringBuilder();
            switch (Campos[Registro, 1])
            {
                case "ENTERO":
                    if (SqlServer)
                    {
                        SB.Append("INT");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                        SB.Append(" DEFAULT (0) ");
                    }
                    else SB.Append("DOUBLE DEFAULT 0");
                    break;
                case "NUMEROLARGO":
                    if (SqlServer)
                    {
                        SB.Append("BIGINT");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                        SB.Append(" DEFAULT (0) ");
                    }
                    else SB.Append("DECIMAL DEFAULT 0");
                    break;
                case "FECHA":
                    if (SqlServer)
                    {
                        SB.Append("DATETIME");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                        SB.Append(" DEFAULT (0) ");
                    }
                    else SB.Append("DATE");
                    break;
                case "CARACTER":
                    if (SqlServer)
                    {
                        SB.Append("VARCHAR(" + Campos[Registro, 2] + ")");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                        SB.Append(" DEFAULT '' ");
                    }
                    else SB.Append("CHAR(" + Campos[Registro, 2] + ")");
                    break;
                case "CARACTERLARGO":
                    if (SqlServer)
                    {
                        SB.Append("VARCHAR(MAX) ");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                    }
                    else SB.Append("LONGCHAR ");
                    break;
                case "DECIMAL":
                    if (SqlServer)
                    {
                        SB.Append("FLOAT ");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                        SB.Append(" DEFAULT (0) ");
                    }
                    else SB.Append(" DOUBLE DEFAULT 0");
                    break;
                case "BOOL":
                    if (SqlServer)
                    {
                        SB.Append("BIT ");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                        SB.Append(" DEFAULT (0) ");
                    }
                    else SB.Append(" BIT ");
                    break;
                case "FOTO":
                    if (SqlServer)
                    {
                        SB.Append("VARBINARY(MAX) ");
                        if (Campos[Registro, 3] == "NO") SB.Append(" NOT NULL");
                    }
                    else SB.Append(" OLEOBJECT ");
                    break;
            }
            return SB.ToString();
        }
        /// <summary>
        /// Looks a table name up in the SQL Server schema list; the comparison is exact and
        /// case-sensitive. When SqlServer is false, no query runs and the result is false.
        /// </summary>
        public bool SiExisteTabla(string Tabla, bool SqlServer)
        {
            bool Esta = false;
            if (SqlServer)
            {
                SqlConnection conection = new SqlConnection(ClassParametros.ConexionSqlServer);
                conection.Open();
                // The connection is closed right after the schema is read; the loop works on the
                // in-memory DataTable.
                DataTable Dt = conection.GetSchema("TABLES");
                conection.Close();
                for (int Rows = 0; Rows < Dt.Rows.Count; Rows++)
                {
                    if (Dt.Rows[Rows]["TABLE_NAME"].ToString() == Tabla)
                    {
                        Esta = true;
                        break;
                    }
                }
            }
            return Esta;
        }
        /// <summary>
        /// Performs the same lookup against a schema table the caller already holds, such as one
        /// from TablasBaseDatos, so many names can be checked after one round trip.
        /// </summary>
        public bool SiExisteTabla(string Tabla, DataTable Dt)
        {
            bool Esta = false;
            for (int Rows = 0; Rows < Dt.Rows.Count; Rows++)
            {
                if (Dt.Rows[Rows]["TABLE_NAME"].ToString() == Tabla)
                {
                    Esta = true;
                    break;
                }
            }
            return Esta;
        }
        /// <summary>
        /// Returns the table list for the current backend; either schema table has a TABLE_NAME
        /// column, which the second SiExisteTabla overload relies on. For an unrecognised backend
        /// the result is an empty DataTable.
        /// </summary>
        public DataTable TablasBaseDatos(bool SqlServer)
        {
            DataTable Dt = new DataTable();
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection conection = new SqlConnection(ClassParametros.ConexionSqlServer);
                conection.Open();
                Dt = conection.GetSchema("TABLES");
                conection.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection conection = new OleDbConnection(ClassParametros.BaseDatosConexion);
                conection.Open();
                // The fourth restriction filters on TABLE_TYPE, so only rows of type "TABLE" are
                // returned.
                Dt = conection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                conection.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Werep is appended right after the table name with no space added, so it must begin with
        /// one, as in " WHERE Id=1". A whitespace-only Werep is skipped, and a null Werep throws on
        /// Trim.
        /// </summary>
        public DataTable TablaTodaWere(string Tablap, string Werep)
        {
            DataTable DT = new DataTable();
            StringBuilder SQL = new StringBuilder("SELECT * FROM " + Tablap);
            if (Werep.Trim().Length > 0) SQL.Append(Werep);
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(SQL.ToString(), ClassParametros.ConexionSqlServer);
                dataAdapter.Fill(DT);
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(SQL.ToString(), ClassParametros.ConexionDefecto);
                dataAdapter.Fill(DT);
            }
            return DT;
        }
        /// <summary>
        /// COUNT of a named column counts only its non-null values, so the result can differ from
        /// COUNT(*). Werep follows the same leading-space rule as in TablaTodaWere, and the result
        /// stays 0 for an unrecognised backend.
        /// </summary>
        public int TablaRegistros(string Tablap, string Werep, string Campo)
        {
            int Registros = 0;
            StringBuilder SQL = new StringBuilder("SELECT COUNT(" + Campo + ") FROM " + Tablap);
            if (Werep.Trim().Length > 0) SQL.Append(Werep);
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection conection = new SqlConnection(ClassParametros.ConexionDefecto);
                SqlCommand commandSourceData = new SqlCommand(SQL.ToString(), conection);
                conection.Open();
                Registros = Convert.ToInt32(commandSourceData.ExecuteScalar());
                conection.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection conection = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand commandSourceData = new OleDbCommand(SQL.ToString(), conection);
                conection.Open();
                Registros = Convert.ToInt32(commandSourceData.ExecuteScalar());
                conection.Close();
            }
            return Registros;
        }
        /// <summary>
        /// Runs the full query in Sql on the current backend. Fill adds rows to whatever Dt already
        /// holds, so reusing one table across calls makes its rows accumulate.
        /// </summary>
        public void TablaConFiltro(string Tabla, string Sql, ref DataTable Dt)
        {
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(Sql, ClassParametros.ConexionSqlServer);
                dataAdapter.Fill(Dt);
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(Sql, ClassParametros.ConexionDefecto);
                dataAdapter.Fill(Dt);
            }
        }
        /// <summary>
        /// Queries SQL Server only when the SqlServer flag is set; otherwise it returns an empty
        /// table without running anything.
        /// </summary>
        public DataTable TablaConFiltro(string Tabla, bool SqlServer, string Sql)
        {
            DataTable Dt = new DataTable();
            if (SqlServer)
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(Sql, ClassParametros.ConexionSqlServer);
                dataAdapter.Fill(Dt);
            }
            return Dt;
        }
        /// <summary>
        /// Chooses the backend from ClassParametros; TablaCombo uses this overload for its database
        /// path.
        /// </summary>
        public DataTable TablaConFiltro(string Tabla, string Sql)
        {
            DataTable Dt = new DataTable();
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(Sql, ClassParametros.ConexionSqlServer);
                dataAdapter.Fill(Dt);
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(Sql, ClassParametros.ConexionDefecto);
                dataAdapter.Fill(Dt);
            }
            return Dt;
        }
        public DataTable TablaConFiltro(StringBuilder SQL, string Were)
        {
            DataTable Dt = new DataTable();
            // The WHERE text is joined directly to the SQL, so it must start with a space or
            // another separator.
            var Sql = SQL.ToString() + Were;
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlDataAdapter dataAdapter = new SqlDataAdapter(Sql, ClassParametros.ConexionSqlServer);
                dataAdapter.Fill(Dt);
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(Sql, ClassParametros.ConexionDefecto);
                dataAdapter.Fill(Dt);
            }
            return Dt;
        }
        /// <summary>
        /// Binds the combo to the rows from TablaCombo, built with no filter. ValueMember takes the
        /// code column and DisplayMember takes the description column, both named by DatosCbo, so
        /// the selected value is the code and the shown text is the description.
        /// </summary>
        public void LlenaCombo(ref ComboBox Cbo, string Tabla, string Mes, string Ano)
        {
            string Wp = "";
            DataTable DtP = TablaCombo(Tabla, Wp);

            string[] DatosCbo = this.DatosCbo(Tabla);

            Cbo.DataSource = DtP;
            Cbo.DisplayMember = DatosCbo[1];
            Cbo.ValueMember = DatosCbo[0];
        }
        /// <summary>
        /// Returns the code and description column names for a combo source. Every TbVir name maps
        /// to COD/DES, the columns TablaCombo creates in memory, and the listed database tables map
        /// to their own columns. Example: "Bancos" gives {"BcCodigo","BcNombre"}; an unknown name
        /// gives {"",""}.
        /// </summary>
        public string[] DatosCbo(string Tabla)
        { // Estos son los nombres de campos que se entregan
            string[] Dc = { "", "" };
            string[] TbVir_;
            TbVir_ = System.Enum.GetNames(typeof(TbVir));
            var Tablas_ = new string[,] {
            {nameof(Tablas.Uf),"UfFecha","UfValor"},
            {nameof(Tablas.Region),"Region","Nombre"},
            {nameof(Tablas.Edificios),"EdCodigo","EdNombre"},
            {nameof(Tablas.Ciudad),"Ciudad","Nombre"},
            {nameof(Tablas.Comuna),"Comuna","Nombre"},
            {nameof(Tablas.Vendedor),"Rut","Nombres"},
            {nameof(Tablas.Bancos),"BcCodigo","BcNombre"},
            {nameof(Tablas.CondPago),"CpCodigo","CpNombre"},
            {nameof(Tablas.HorarioTabla),"HCodigo","HDescripcion"},
            {nameof(Tablas.FechaPago),"FecPagoCodigo","FecPagoNombre"},
            {nameof(Tablas.CentroCosto),"CcCodigo","CcNombre"}};
            // The search array holds the TbVir names first and then the database tables, so a name
            // present in both lists resolves to COD/DES.
            var Cpvir = new string[Tablas_.GetLength(0) + TbVir_.Length, 3];
            for (int C = 0; C < TbVir_.Length; C++)
            {
                Cpvir[C, 0] = TbVir_[C];
                Cpvir[C, 1] = "COD"; Cpvir[C, 2] = "DES";
            }
            for (int C = 0; C < Tablas_.GetLength(0); C++)
            {
                Cpvir[C + TbVir_.Length, 0] = Tablas_[C, 0];
                Cpvir[C + TbVir_.Length, 1] = Tablas_[C, 1]; Cpvir[C + TbVir_.Length, 2] = Tablas_[C, 2];
            }
            var PosVir = 0; bool Hay = false;
            // The search is a linear scan in which the first match wins.
            for (int C = 0; C < Cpvir.GetLength(0); C++)
            {
                if (Cpvir[C, 0] == Tabla)
                {
                    PosVir = C;
                    Hay = true;
                    break;
                }
            }
            if (Hay)
            { Dc[0] = Cpvir[PosVir, 1]; Dc[1] = Cpvir[PosVir, 2]; };
            return Dc;
        }
        /// <summary>
        /// Returns the display texts of a fixed list, dropping the key held in element 0. Keys come
        /// from TbVir.X.ToString(), so they match the Enum.GetNames values that TablaCombo checks.
        /// Example: Sexo gives {"Masculino","Femenino"}. An unknown name gives an empty array.
        /// </summary>
        public string[] RegCombo(string Tabla)
        {
            string[] Cb = { };
            string[][] Datos = {
            new string[] {TbVir.ApvTipo.ToString(),"Pesos","Uf",
                                                    "%"},
            new string[] {TbVir.EstCivil.ToString(),"Soltero","Casado"},
            new string[] {TbVir.FormaPago.ToString(),"Efectivo","Cheque","Depósito","Vale Vista","Ef. Servipag"},
            new string[] {TbVir.TipoDp.ToString(),"Departamento","Estacionamiento","Bodega","Local"},
            new string[] {TbVir.EstadoDep.ToString(),"Disponible","Reservado","Promesado","Escriturado","Entregado"},
            new string[] {TbVir.Orientacion.ToString(),"Norte","Sur","Oriente","Poniente",
                                                    "Nor-Oriente","Nor-Poniente","Sur-Oriente","Sur-Poniente"},
            new string[] {TbVir.TipoCuotas.ToString(),"Reserva","Pie","C/Promesa","Cuotas",
                                                    "C/Escritura","Hipotecario"},
            new string[] {TbVir.TipoCotIsapre.ToString(),"Pesos","Uf","7% mas pesos","7% + uf"},
            new string[] {TbVir.TipoCtaBancaria.ToString(),"Corriente","Ahorro","Vista","Rut"},
            new string[] {TbVir.TipoGrat.ToString(),"Legal","Sin Gratif.","Pactada"},
            new string[] {TbVir.TipoSueldo.ToString(),"Por Mes","Por Dia"},
            new string[] {TbVir.Jubilado.ToString(),"No","Si,y no cotiza","Si,y cotiza"},
            new string[] {TbVir.Sexo.ToString(),"Masculino","Femenino"},
            new string[] {TbVir.TipoHabDesc.ToString(),"Imponible","No Imponible","Descuento"},
            new string[] {TbVir.SeInclCcaf.ToString(),"No","Cred.Personales","Conv.Dentales","Leasing Ahorro","Seguro vida",
                                                    "otros","Inp ley 15.386"},
            new string[] {TbVir.Moneda.ToString(),"Pesos","Uf"},
            new string[] {TbVir.MesLab.ToString(),"30 dias","Dias del mes"},
            new string[] {TbVir.CalcGrat.ToString(),"Sobre el Sueldo","Sobre total imponible"},
            new string[] {TbVir.CalcHr100.ToString(),"Sobre el Sueldo","Sobre total imponible"},
            new string[] {TbVir.CalcHr50.ToString(),"Sobre el Sueldo","Sobre total imponible"},
            new string[] {TbVir.TipoHd.ToString(),"Permanente","Cuotas","Una sola vez"},
            new string[] {TbVir.MovPerTipo.ToString(),"Contrato Indefinido","Retiro","Subsidios","Permiso sin goce Sueldo","Incorporac. Lugar trabajo",
                                                    "Accidente trabajo","Contrato plazo fijo","Cambio Contr.pzo.fijo a indefinido","Ausentismo","Reliquidac., premio,bono"},
            new string[] {TbVir.GratZona.ToString(),"Sin Grat.Zona","Grat.Zona Norte","Grat.Zona Sur"},
            new string[] {TbVir.IfrsGrupo.ToString(),"Activos corrientes","Activos No Corrientes","Pasivos Corrientes","Pasivos no Corrientes","Patrimonio"},
            new string[] {TbVir.IfrsFam.ToString(),"Activos","Pasivos","Patrimonio"},
            new string[] {TbVir.TipoComprobante.ToString(),"Ingreso","Egreso","Traspaso"},
            new string[] {TbVir.Prioridad.ToString(),"Urgente","Normal","Sin apuro"},
            new string[] {TbVir.EstadoTareas.ToString(),"Pendiente","En proceso","Terminado"},
            new string[] {TbVir.SiiHacer.ToString(),"Traspasar a Libro","Comparar con Libro"},
            new string[] {TbVir.SiiArchDesde.ToString(),"Historial Dte","Creación Libro"},
            new string[] {TbVir.SiiTipoArch.ToString(),"Xml","Excel"},
            new string[] {TbVir.Modulos.ToString(),"Compras","Ventas","Honorarios","Sueldos","Contabilidad","Activo Fijo","Fut,Rap,Rai","14 Ter"}
        };
            for (int C = 0; C < Datos.Length; C++)
            {
                if (Tabla == Datos[C][0])
                {
                    var Hay = Datos[C].Length;
                    Cb = new string[Hay - 1];
                    for (int C1 = 1; C1 < Hay; C1++)
                    {
                        Cb[C1 - 1] = Datos[C][C1];
                    }
                    break;
                }
            }
            return Cb;
        }
        /// <summary>
        /// Names in TbVir are built in memory, and any other name is read from the database.
        /// Example for the database path on SQL Server with Tabla "Region" and an empty filter:
        /// "SELECT Region,RTRIM(Nombre) AS Nombre FROM Region ORDER BY Nombre".
        /// </summary>
        public DataTable TablaCombo(string Tabla, string Filtro)
        {
            DataTable Dt = new DataTable();
            string[] Vec = { };
            string[] TbVir_;
            TbVir_ = System.Enum.GetNames(typeof(TbVir));
            if (TbVir_.Contains(Tabla))
            {
                Vec = RegCombo(Tabla);
                Dt.Columns.Add("COD", typeof(string));
                Dt.Columns.Add("DES", typeof(string));
                for (int Fila = 0; Fila < Vec.Length; Fila++)
                {
                    // Codes are 1-based positions in the RegCombo list, so EstCivil gives
                    // ("1","Soltero") and ("2","Casado"). Inserting or reordering list entries
                    // changes the meaning of any codes already stored.
                    Dt.Rows.Add((Fila + 1).ToString(), Vec[Fila]);
                }
            }
            else
            {
                StringBuilder Q1 = new StringBuilder("SELECT ");
                var DatosCbo = this.DatosCbo(Tabla);
                Q1.Append(DatosCbo[0] + "," + Trimc() + "(" + DatosCbo[1] + ") AS " + DatosCbo[1]);
                // Filtro is placed between the table name and ORDER BY with no space added, so a
                // non-empty filter must start with one, as in " WHERE ...".
                Q1.Append(" FROM " + Tabla + Filtro + " ORDER BY " + DatosCbo[1]);
                Dt = TablaConFiltro(Tabla, Q1.ToString());
            }
            return Dt;
        }
        /// <summary>
        /// Picks the trimming function named in the query TablaCombo builds: RTRIM when the backend
        /// is SqlServer and TRIM for any other value. The description is trimmed and aliased back
        /// to its own column name.
        /// </summary>
        private string Trimc()
        {
            string RetTrimc = "TRIM";
            switch (ClassParametros.BaseDatosDefecto)
            {
                case "SqlServer":
                    RetTrimc = "RTRIM"; break;
            }
            return RetTrimc;
        }
        /// <summary>
        /// Maps a code to its description by loading the whole combo table and filtering it in
        /// memory with DataTable.Select. Example: Tbl EstCivil with Busca "2" gives "Casado". No
        /// match gives "".
        /// </summary>
        public string NombresCbo(string Tbl, string Busca)
        {
            string Nom = "";
            var Dc = DatosCbo(Tbl);
            var Dt = TablaCombo(Tbl, "");
            // Single quotes are doubled so the value stays one string literal in the filter
            // expression, and a null Busca is treated as an empty string.
            DataRow[] Dr = Dt.Select(Dc[0] + "='" + (Busca ?? "").Replace("'", "''") + "'");
            if (Dr.Length > 0) Nom = Dr[0][Dc[1]].ToString();
            return Nom;
        }
        /// <summary>
        /// The table and column names come only from the fixed switch cases, and the searched value
        /// is always bound as a parameter. No row found gives "NO EXISTE".
        /// </summary>
        public string Nombres(string Tabla, string Busqueda) // Retorna los nombres del Rut Ingresado
        {
            string Nombres = "";
            StringBuilder sq = new StringBuilder("SELECT ");
            // The SQL Server adapter is created up front with empty command text; its text is
            // filled in only when the SQL Server branch runs.
            var SqlNombres = new SqlDataAdapter("", ClassParametros.ConexionSqlServer);
            switch (Tabla)
            {
                case "PROVEED": sq.Append("MAEPREL FROM " + Tabla);
                    sq.Append(" WHERE MAEPRUT=@Busqueda"); break;
                case "MAEP_10": sq.Append("MAEPRAS,MAEPAPE,MAEPAPM FROM MAEP_10 ");
                    sq.Append(" WHERE MAEPRUT=@Busqueda"); break;
                case "PLCUENT": sq.Append("PCTNOMB FROM PLCUENT ");
                    sq.Append(" WHERE PCTCODI=@Busqueda"); break;
                case "CECOSTO": sq.Append("COSNOMB FROM " + Tabla);
                    sq.Append(" WHERE COSCODI=@Busqueda"); break;
                case "HABDESC": sq.Append("HDDESCRI FROM " + Tabla);
                    sq.Append(" WHERE HDCODIG=@Busqueda"); break;
                case "ISAPRE": sq.Append("ISNOMBRE FROM " + Tabla);
                    sq.Append(" WHERE ISCODIGO=@Busqueda"); break;
            }
            var DtNombres = new DataTable();
            if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                // Jet binds the value by position.
                var AccNombres = new OleDbDataAdapter(sq.ToString().Replace("@Busqueda", "?"), ClassParametros.ConexionDefecto);
                // There is one placeholder, so one parameter is added, and a null Busqueda is sent
                // as DBNull.
                AccNombres.SelectCommand.Parameters.AddWithValue("@Busqueda", (object)Busqueda ?? DBNull.Value);
                AccNombres.Fill(DtNombres);
            }
            else
            {
                SqlNombres.SelectCommand.CommandText = sq.ToString();
                SqlNombres.SelectCommand.Parameters.AddWithValue("@Busqueda", (object)Busqueda ?? DBNull.Value);
                SqlNombres.Fill(DtNombres);
            }
            if (DtNombres.Rows.Count > 0)
            {
                // For MAEP_10, three name columns are joined with single spaces; a DBNull column
                // converts to an empty string in the join. Other tables use the first column.
                if (Tabla == "MAEP_10")
                    Nombres = DtNombres.Rows[0]["MAEPRAS"] + " " + DtNombres.Rows[0]["MAEPAPE"] + " " + DtNombres.Rows[0]["MAEPAPM"];
                else Nombres = DtNombres.Rows[0][0].ToString();
            }
            else { Nombres = "NO EXISTE"; }
            return Nombres;
        }
        /// <summary>
        /// Expects Sql to return a scalar such as a COUNT, and reports true when that value
        /// converts to a non-zero integer. Example: a COUNT(*) returning 3 gives true.
        /// </summary>
        public bool ExisteRegistro(string Sql)
        {
            bool Siestaregistro = true;
            int Registros = 0;
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString())
            {
                SqlConnection conection = new SqlConnection(ClassParametros.ConexionDefecto);
                SqlCommand commandSourceData = new SqlCommand(Sql, conection);
                conection.Open();
                try
                {
                    // A query error, a DBNull result or a failed conversion is swallowed here and
                    // leaves Registros at 0, which gives false. No rows returns null, which
                    // converts to 0. A failure to open the connection is outside the try and
                    // propagates.
                    Registros = Convert.ToInt32(commandSourceData.ExecuteScalar());
                }
                catch { };
                conection.Close();
            }
            else if (ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString())
            {
                OleDbConnection conection = new OleDbConnection(ClassParametros.ConexionDefecto);
                OleDbCommand commandSourceData = new OleDbCommand(Sql, conection);
                conection.Open();
                try
                {
                    Registros = Convert.ToInt32(commandSourceData.ExecuteScalar());
                }
                catch { };
                conection.Close();
            }
            // The initial true is replaced here, so an unrecognised backend, which leaves
            // Registros at 0, also gives false.
            if (Registros == 0) Siestaregistro = false;
            return Siestaregistro;
        }
    }
}
