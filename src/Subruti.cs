using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ExcelDataReader;

namespace Departamentos
{
    /// <summary>
    /// The shared subroutines. SqlGraba, ConvfechaAno, FormateaColumDatagrid and NoMostrarColumna
    /// come from ClassBaseDatos.
    /// </summary>
    class Subruti : ClassBaseDatos
    {
        /// <summary>
        /// The tag SqlGraba writes a value by, for the type name of the value (GetType().ToString()).
        /// An unknown type gives "", and SqlGraba writes nothing for it.
        /// </summary>
        public string CampoTipo(string Tipo)
        {
            string Retorna = "";
            switch (Tipo)
            {
                case "System.Int32":
                case "System.Int64":
                case "System.Double":
                case "System.Decimal":
                    Retorna = TiposCampos.Numero.ToString();
                    break;
                case "System.String":
                    Retorna = TiposCampos.Caracter.ToString();
                    break;
                case "System.Boolean":
                    Retorna = TiposCampos.Boleano.ToString();
                    break;
                case "System.DateTime":
                    Retorna = TiposCampos.Fecha.ToString();
                    break;
            }
            return Retorna;
        }

        /// <summary>
        /// The trimmed text of a box as it will be after the key of a KeyPress, which fires before
        /// the key reaches Text: the key appended, or with a backspace the last character dropped.
        /// </summary>
        public string TextoTrasTecla(string Texto, char Tecla)
        {
            Texto = Texto.Trim();
            if (Tecla == '\b') return Texto.Substring(0, Math.Max(Texto.Length - 1, 0));
            return Texto + Tecla.ToString();
        }

        /// <summary>
        /// yyyyMMdd when SqlServer is true, otherwise as ConvfechaAno(Fecha).
        /// </summary>
        public string ConvfechaAno(DateTime Fecha, bool SqlServer)
        {
            if (SqlServer) return Fecha.ToString("yyyyMMdd");
            return ConvfechaAno(Fecha);
        }

        /// <summary>
        /// The check digit of a Chilean RUT, modulo 11: "0" to "9", or "K".
        /// </summary>
        public string validarut(int Rut)
        {
            int Suma = 0, Factor = 2;
            for (int Resto = Rut; Resto > 0; Resto /= 10)
            {
                Suma += (Resto % 10) * Factor;
                Factor = Factor == 7 ? 2 : Factor + 1;
            }
            int Digito = 11 - Suma % 11;
            if (Digito == 11) return "0";
            if (Digito == 10) return "K";
            return Digito.ToString();
        }

        /// <summary>
        /// True (the key is swallowed) for anything but a digit or a control key.
        /// </summary>
        public bool Solonumero(KeyPressEventArgs e)
        {
            return !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// The text cut to at most Largo characters.
        /// </summary>
        public string RtLargo(string Texto, int Largo)
        {
            return Texto.Length > Largo ? Texto.Substring(0, Largo) : Texto;
        }

        /// <summary>
        /// The month as two digits, "01" to "12".
        /// </summary>
        public string mesp(int Mes)
        {
            return Mes.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// DBNull in the named columns becomes Valor.
        /// </summary>
        public void LlenaCeroNulo(string[] Campos, int Valor, ref DataTable Dt, bool Todas)
        {
            foreach (DataRow Dr in Dt.Rows)
                foreach (string Campo in Campos)
                    if (Dr[Campo] == DBNull.Value) Dr[Campo] = Valor;
        }

        /// <summary>
        /// Blank text in the named columns becomes Valor.
        /// </summary>
        public void LlenaCeroEspacio(string[] Campos, int Valor, ref DataTable Dt, bool Todas)
        {
            foreach (DataRow Dr in Dt.Rows)
                foreach (string Campo in Campos)
                    if (Dr[Campo] is string && Dr[Campo].ToString().Trim().Length == 0) Dr[Campo] = Valor;
        }

        /// <summary>
        /// The table read through the connection given (Jet or the dBASE source), Were appended.
        /// </summary>
        public DataTable Tabla(string Tabla, string Were, string Conexion)
        {
            return this.Tabla(new StringBuilder("SELECT * FROM " + Tabla + Were), Conexion);
        }

        public DataTable Tabla(StringBuilder Sql, string Conexion)
        {
            DataTable Dt = new DataTable();
            OleDbDataAdapter Da = new OleDbDataAdapter(Sql.ToString(), Conexion);
            Da.Fill(Dt);
            return Dt;
        }

        /// <summary>
        /// A table of the parameter file.
        /// </summary>
        public DataTable Tabla(string Tabla)
        {
            return this.Tabla(Tabla, "", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ClassParametros.CarpetaParametros + @"\ParametrosInicioDp.mdb");
        }

        /// <summary>
        /// The SQL Server connection, with the login of the settings SqlUsuario and SqlClave
        /// (Departamentos.exe.config); no database given means the server's default one.
        /// </summary>
        public string ConexionSqlServer(string Servidor, string BaseDatos)
        {
            StringBuilder Sb = new StringBuilder("Data Source=" + Servidor.Trim());
            if (BaseDatos.Trim().Length > 0) Sb.Append(";Initial Catalog=" + BaseDatos.Trim());
            Sb.Append(";Integrated Security=false;Connection timeout=30;Trusted_Connection=false;User Id=" + ConfigurationManager.AppSettings["SqlUsuario"] + ";Password=" + ConfigurationManager.AppSettings["SqlClave"]);
            return Sb.ToString();
        }

        /// <summary>
        /// The sheet Hoja of an xls or xlsx file, its first row as column names.
        /// </summary>
        public DataTable RecuperaHojaExcel(string Archivo, string Hoja)
        {
            DataTable Dt = new DataTable(Hoja);
            using (FileStream Flujo = File.Open(Archivo, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader Lector = ExcelReaderFactory.CreateReader(Flujo))
            {
                while (Lector.Name != Hoja)
                {
                    if (!Lector.NextResult()) throw new ArgumentException("No existe la hoja " + Hoja);
                }
                if (Lector.Read())
                {
                    for (int i = 0; i < Lector.FieldCount; i++) Dt.Columns.Add(Convert.ToString(Lector.GetValue(i)), typeof(object));
                }
                while (Lector.Read())
                {
                    DataRow Dr = Dt.NewRow();
                    for (int i = 0; i < Dt.Columns.Count; i++) Dr[i] = Lector.GetValue(i) ?? DBNull.Value;
                    Dt.Rows.Add(Dr);
                }
            }
            return Dt;
        }
    }
}
