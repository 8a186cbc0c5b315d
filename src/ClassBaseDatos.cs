/*
 * Maps a table name to a description of that table's columns: a two-dimensional string array with
 * one row per column. Campos switches on the name and, for a matching case, builds a new array
 * literal. Each row holds the column name, a type word, a size, a flag written as SI, NO or SIO
 * and, in some tables, a display label as a fifth entry. Unknown names fall through to a 1-by-0
 * array. CompNoConcil is the one case that calls Campos again, to reuse the Comprobantes layout;
 * no state is kept between calls, so calls can come in any order.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing;

namespace Departamentos
{
    public partial class ClassBaseDatos
    {

        /// <summary>
        /// Returns the column layout for Tabla as string[rows, width], where rows is the number of
        /// columns in that table and width is 4 or 5. Index 0 is the column name, 1 a type word, 2
        /// a size held as text, 3 the SI/NO/SIO flag, and 4, present only when width is 5, a
        /// display label that may be "". The type words used are ENTERO, CARACTER, CARACTERLARGO,
        /// NUMEROLARGO, DECIMAL, FECHA, BOOL and FOTO. Rows come back in the listed order, so a
        /// caller that walks them by index sees the columns in exactly this sequence.
        /// </summary>
        public string[,] Campos(string Tabla)
        {
            // Result for a name that matches no case: GetLength(0) is 1 but GetLength(1) is 0, so
            // reading CampoTabla[0, 0] throws IndexOutOfRangeException. A caller can tell an
            // unknown table from a real one by the width being 0, since every real case has width
            // 4 or 5.
            string[,] CampoTabla = new string[1, 0];
            // A switch on a string compares by ordinal, case-sensitive equality, so "Bancos" and
            // "BANCO" are separate tables with different layouts and "bancos" matches neither. A
            // null Tabla matches no case and also ends up with the 1-by-0 default.
            switch (Tabla)
            {
                // Transbank rows are five wide, and every one of them carries a non-empty label in
                // index 4 next to an ENTERO column flagged SI.
                case "Transbank":

                    // C# checks array initializers against their declared sizes when it compiles.
                    // Here there must be exactly 10 inner groups of exactly 5 strings each, so
                    // adding or removing a column means changing the first number in the same
                    // edit; the same holds for every case below.
                    CampoTabla = new string[10, 5] { { "TbEmpresa", "ENTERO", "0", "SI", "Empresa" }, { "TbSucursal", "ENTERO", "0", "SI", "Sucursal" }, { "TbCtaEfec", "ENTERO", "0", "SI", "Cta.Efec." },{ "TbCtaBco", "ENTERO", "0", "SI", "Cta.Bco." },{ "TbCtaTdebito", "ENTERO", "0", "SI", "Cta.Td" }
                                                     , { "TbCtaTcredito", "ENTERO", "0", "SI", "Cta.Tc." }, { "TbCtaTComision", "ENTERO", "0", "SI", "Cta.Comis." }, { "TbCtaCredito", "ENTERO", "0", "SI", "Cta.Cred." }, { "TbCtaClieFact", "ENTERO", "0", "SI", "Cta.Clientes" }, { "TbCtaClieBole", "ENTERO", "0", "SI", "Cta.Clie.Bol" } };
                    break;


                // Uf has two four-wide rows, a FECHA and a DECIMAL, both flagged NO; a caller
                // reading index 4 here would go out of range.
                case "Uf":
                    CampoTabla = new string[2, 4] { { "UfFecha", "FECHA", "0","NO"}, { "UfValor", "DECIMAL", "0","NO" } };
                    break;
                // Region, Ciudad and Comuna form a chain: Ciudad has a Region column with the same
                // CARACTER type and width 10 as Region's own code column, and Comuna has a Ciudad
                // column that matches Ciudad's code the same way.
                case "Region":
                    CampoTabla = new string[2, 4] { { "Region", "CARACTER", "10","NO" }, { "Nombre", "CARACTER", "50","SI" } };
                    break;
                case "Ciudad":
                    // Ciudad and Comuna are the only tables here whose flag column holds "SIO" as
                    // well as "SI" and "NO", so a caller that tests the flag for equality with
                    // "SI" treats these rows differently from SI rows.
                    CampoTabla = new string[3, 4] { { "Ciudad", "CARACTER", "10","NO" }, { "Nombre", "CARACTER", "50","SI" }, { "Region", "CARACTER", "10","SIO" }};
                    break;
                case "Comuna":
                    CampoTabla = new string[3, 4] { { "Comuna", "CARACTER", "10","NO" }, { "Nombre", "CARACTER", "50","SIO" }, { "Ciudad", "CARACTER", "10","SIO" } };
                    break;
                // Cotizaciones has 8 rows. Edificio and DpNumero are CARACTER of width 15, the
                // same width as EdCodigo in Edificios and as DpEdificio and DpNumero in
                // Departamentos. The last two rows, Observacion as CARACTERLARGO and Usuario as
                // CARACTER 20, recur at the end of ObsDocum and Historial.
                case "Cotizaciones":
                    CampoTabla = new string[8, 4] { { "Cliente", "ENTERO", "0", "NO" }, { "Edificio", "CARACTER", "15", "NO" }, { "DpTipo", "ENTERO", "0", "NO" }, { "DpNumero", "CARACTER", "15", "NO" }, { "DpPrecio", "DECIMAL", "0","SI"}, { "CotNumero", "ENTERO", "0", "NO" }, { "Observacion", "CARACTERLARGO", "0","SI" }, { "Usuario", "CARACTER", "20","SI" } };
                    break;
                                    // ObsDocum also has 8 rows. Only Cliente is flagged NO, and
                                    // apart from the closing Observacion and Usuario pair every
                                    // column is ENTERO or FECHA.
                                    case "ObsDocum":
                    CampoTabla = new string[8, 4] { { "Cliente", "ENTERO", "0", "NO" }, { "Empresa", "ENTERO", "0", "SI" }, { "Cuenta", "ENTERO", "0", "SI" }, { "Provee", "ENTERO", "0", "SI" }, { "Docum", "ENTERO", "0","SI"}, { "Fecha", "FECHA", "0", "SI" }, { "Observacion", "CARACTERLARGO", "0","SI" }, { "Usuario", "CARACTER", "20","SI" } };
                    break;
           // Edificios has nine CARACTER columns flagged NO, from EdCodigo to EdContructora,
           // followed by two ENTERO columns flagged SI, which makes the declared 11.
           case "Edificios":
                    CampoTabla = new string[11, 4] { { "EdCodigo", "CARACTER", "15", "NO" }, { "EdNombre", "CARACTER", "30", "NO" }, { "EdCalle", "CARACTER", "30", "NO" },{ "EdNumero", "CARACTER", "15", "NO" },{ "EdComuna", "CARACTER", "30", "NO" },{ "EdCiudad", "CARACTER", "30", "NO" },{ "EdRegion", "CARACTER", "30", "NO" },{ "EdInmobiliaria", "CARACTER", "30", "NO" },{ "EdContructora", "CARACTER", "30", "NO" },{ "EdPisos", "ENTERO", "0","SI" },{ "EdAscensores", "ENTERO", "0","SI" } };
                    break;
            // Departamentos has 15 rows: the first ten, from DpCodigo to DpTerraza, are flagged NO
            // and the last five, from DpLiving to DpSuperficie, SI. DpBaños contains ñ, as do the
            // many Año columns further down, so column names are not limited to ASCII letters.
            case "Departamentos":
                CampoTabla = new string[15, 4] { { "DpCodigo", "CARACTER", "10","NO" }, { "DpTipo", "ENTERO", "0","NO" }, { "DpEdificio", "CARACTER", "15","NO" }, { "DpNumero", "CARACTER", "15","NO" }, { "DpPiso", "ENTERO", "0","NO" }, { "DpOrientacion", "CARACTER", "20","NO" }, { "DpDormitorios", "ENTERO", "0","NO" }, { "DpBaños", "ENTERO", "0","NO" }, { "DpCocina", "ENTERO", "0","NO" }, { "DpTerraza", "ENTERO", "0","NO" }, { "DpLiving", "ENTERO", "0","SI" }, { "DpEstado", "ENTERO", "0","SI" }, { "DpComprador", "ENTERO", "0","SI" }, { "DpPrecio", "DECIMAL", "0","SI" }, { "DpSuperficie", "DECIMAL", "0","SI" } };
                break;
                    // Historial keeps six columns: four flagged NO (PrEdificio, Promesa,
                    // DpTramite, PrFecha), then the Observacion and Usuario pair shared with
                    // Cotizaciones and ObsDocum.
                    case "Historial":
                    CampoTabla = new string[6, 4] { { "PrEdificio", "CARACTER", "15","NO" }, { "Promesa", "ENTERO", "0","NO" }, { "DpTramite", "CARACTER", "10","NO" }, { "PrFecha", "FECHA", "10","NO" }, { "Observacion", "CARACTERLARGO", "0","SI" }, { "Usuario", "CARACTER", "20","SI" } };
                break;
                    // PromesasEnc has 31 rows. The first 17, up to PrHipotecarioP, are flagged NO
                    // and the remaining 14 SI. Six DECIMAL amounts (Reserva, Pie, Cvta, Cuotas,
                    // Escritura, Hipotecario) are each followed by a NUMEROLARGO twin whose name
                    // ends in P, so 17 + 14 = 31.
                    case "PromesasEnc":
                    CampoTabla = new string[31, 4] { { "PrEdificio", "CARACTER", "15","NO" }, { "PrNro", "CARACTER", "15","NO" }, { "PrFecha", "FECHA", "10","NO" }, { "PrPrecio", "DECIMAL", "0","NO" }, { "PrReserva", "DECIMAL", "0","NO" }, { "PrReservaP", "NUMEROLARGO", "0","NO" }, { "PrPie", "DECIMAL", "0","NO" }, { "PrPieP", "NUMEROLARGO", "0","NO" }, { "PrCvta", "DECIMAL", "0","NO" }, { "PrCvtaP", "NUMEROLARGO", "0","NO" }, { "PrCuotas", "DECIMAL", "0","NO" }, { "PrCuotasP", "NUMEROLARGO", "0","NO" }, { "PrCuotaNro", "ENTERO", "0","NO" }, { "PrEscritura", "DECIMAL", "0","NO" }, { "PrEscrituraP", "NUMEROLARGO", "0","NO" }, { "PrHipotecario", "DECIMAL", "0","NO" }, { "PrHipotecarioP", "NUMEROLARGO", "0","NO" }, { "PrEstado", "ENTERO", "0","SI" }, { "PrComprador", "ENTERO", "0","SI" }, { "PrValorUf", "DECIMAL", "0","SI" }, { "PrConIva", "ENTERO", "0","SI" }, { "PrVendedor", "ENTERO", "0","SI" }, { "PrDescPorc", "DECIMAL", "0","SI" }, { "PrDescUf", "DECIMAL", "0","SI" }, { "PrEscFecha", "FECHA", "0","SI" }, { "PrEscNotaria", "CARACTER", "30","SI" }, { "PrEscBanco", "ENTERO", "0","SI" }, { "PrEscRepertorio", "ENTERO", "0","SI" }, { "PrEscFojas", "ENTERO", "0","SI" }, { "PrEscNro", "ENTERO", "0","SI" }, { "PrEscAño", "ENTERO", "0","SI" } };
                break;
                    // Every one of the 17 Cuotas columns is flagged NO. CuPromesaNro is CARACTER
                    // 15, the same type and width as PrNro in PromesasEnc and PromDptos.
                    case "Cuotas":
                    CampoTabla = new string[17, 4] { { "CuPromesaNro", "CARACTER", "15","NO" }, { "CuEdificio", "CARACTER", "15","NO" }, { "CuTipo", "ENTERO", "15","NO" }, { "CuNroCuota", "ENTERO", "0","NO" }, { "CuFecha", "FECHA", "10","NO" }, { "CuFechaV", "FECHA", "10","NO" }, { "CuFechaP", "FECHA", "10","NO" }, { "CuValorUf", "DECIMAL", "0","NO" }, { "CuValorPeso", "DECIMAL", "0","NO" }, { "CuValorUfPago", "DECIMAL", "0","NO" }, { "CuUfProm", "DECIMAL", "0","NO" }, { "CuUfPago", "DECIMAL", "0","NO" }, { "CuCompContTipo", "ENTERO", "0","NO" }, { "CuCompContNro", "ENTERO", "0","NO" }, { "CuCompContFecha", "FECHA", "0","NO" }, { "CuFormaPago", "ENTERO", "0","NO" }, { "CuValorPesoPago", "ENTERO", "0","NO" } };
                break;
                    // PromDptos flags all six of its columns NO; PrNroDp is CARACTER of width 10
                    // while PrNro and PrEdificio are 15.
                    case "PromDptos":
                    CampoTabla = new string[6, 4] { { "PrNro", "CARACTER", "15","NO" }, { "PrEdificio", "CARACTER", "15","NO" }, { "PrTipo", "ENTERO", "0","NO" }, { "PrNroDp", "CARACTER", "10","NO" }, { "PrPrecio", "DECIMAL", "10","NO" },{ "PrComprador", "ENTERO", "10","NO" } };
                break;
            // Ayudas flags all four of its columns SI: two CARACTER codes of width 20 and two
            // CARACTERLARGO texts.
            case "Ayudas":
                CampoTabla = new string[4, 4] { { "Codigo", "CARACTER", "20","SI" }, { "Codigo1", "CARACTER", "20","SI" }, { "Nombre", "CARACTERLARGO", "0","SI" }, { "Descripcion", "CARACTERLARGO", "0","SI" } };
                break;
            // Usuarios is five wide and all 12 rows are flagged SI. Only NombreCorto, Rut and Dv
            // have an empty label, so a caller that shows index 4 as a header gets blank headers
            // for those three. Foto is the FOTO type.
            case "Usuarios":
                CampoTabla = new string[12, 5] { { "NombreCorto", "CARACTER", "20","SI","" }, { "Rut", "ENTERO", "0","SI","" }, { "Dv", "CARACTER", "1","SI","" }, { "ApPat", "CARACTER", "20","SI","Ap.Paterno" }, { "ApMat", "CARACTER", "20","SI","Ap.Materno" }, { "Nombres", "CARACTER", "30","SI","Nombres" }, { "CargoCodigo", "ENTERO", "0","SI","Codigo Cargo" }, { "CcCodigo", "ENTERO", "0","SI","Código Cc" }, { "Fono", "CARACTER", "15","SI","Teléfono" }, { "Celular", "CARACTER", "15","SI","Celular" }, { "Foto", "FOTO", "0","SI","" }, { "Psw", "CARACTER", "15","SI","Psw" } };
                break;
            // Tareas is five wide with 14 rows, all flagged SI, and the first five have empty
            // labels. TarParaHora is typed FECHA like the date columns, so a time of day travels
            // in the same kind of column as a date.
            case "Tareas":
                CampoTabla = new string[14, 5] { { "TarUsuario", "CARACTER", "20","SI","" }, { "TarNombreCorto", "CARACTER", "20","SI","" }, { "TarPedidoPor", "CARACTER", "20","SI","" }, { "TarNombreTarea", "CARACTER", "20","SI","" }, { "TarFecha", "FECHA", "0","SI","" }, { "TarParaFecha", "FECHA", "0","SI","Para Fecha" }, { "TarParaHora", "FECHA", "0","SI","Para Hora" }, { "TarPrioridad", "ENTERO", "0","SI","Prioridad" }, { "TarTexto", "CARACTERLARGO", "0","SI","Tarea" }, { "TarEstado", "ENTERO", "0","SI","Estado" }, { "TarSolucion", "CARACTERLARGO", "15","SI","Solución" }, { "TarLeido", "CARACTER", "15","SI","Leido" }, { "TarFechaCierre", "FECHA", "0","SI","Fecha Cierre" },{ "TarIdentificador", "ENTERO", "0","SI","Identificador" } };
                break;
            // F1926 has 11 rows: F1926Cliente is flagged NO and the other ten SI. F1926Monto is
            // CARACTER 12, so that amount is stored as text and arithmetic on it needs a
            // conversion by the caller.
            case "F1926":
                CampoTabla = new string[11, 4] { { "F1926Cliente", "ENTERO", "0","NO" }, { "F1926Empresa", "ENTERO", "0","SI" }, { "F1926Año", "ENTERO", "0","SI" }, { "F1926Seccion", "ENTERO", "0","SI" }, { "F1926FolIni", "ENTERO", "0","SI" }, { "F1926ForFinal", "ENTERO", "0","SI" }, { "F1926CtaF22", "ENTERO", "0","SI" }, { "F1926IdClasCta", "CARACTER", "10","SI" }, { "F1926Descri", "CARACTER", "100","SI" }, { "F1926Monto", "CARACTER", "12","SI" }, { "F1926Tipo", "ENTERO", "12","SI" } };
                break;
            // F1847 shares its opening run (Cliente, Empresa, Año, Seccion) and FolIni, ForFinal,
            // IdClasCta and CtaF22 with F1926. Its eight balance columns from Debito to Ganancia,
            // plus ValTrib, are CARACTER 12 text, not numeric types.
            case "F1847":
                CampoTabla = new string[23, 4] { { "F1847Cliente", "ENTERO", "0","NO" }, { "F1847Empresa", "ENTERO", "0","SI" }, { "F1847Año", "ENTERO", "0","SI" }, { "F1847Seccion", "ENTERO", "0","SI" }, { "F1847AcEcon", "ENTERO", "0","SI" }, { "F1847EntSup", "CARACTER", "10","SI" }, { "F1847AjIfrs", "ENTERO", "0","SI" }, { "F1847FolIni", "ENTERO", "0","SI" }, { "F1847ForFinal", "ENTERO", "0","SI" }, { "F1847AjRli", "ENTERO", "0","SI" }, { "F1847IdPlanCta", "ENTERO", "0","SI" }, { "F1847IdClasCta", "CARACTER", "10","SI" }, { "F1847NomCta", "CARACTER", "100","SI" }, { "F1847Debito", "CARACTER", "12","SI" }, { "F1847Credito", "CARACTER", "12","SI" }, { "F1847Deudor", "CARACTER", "12","SI" }, { "F1847Acreed", "CARACTER", "12","SI" }, { "F1847Activo", "CARACTER", "12","SI" }, { "F1847Pasivo", "CARACTER", "12","SI" }, { "F1847Perdida", "CARACTER", "12","SI" }, { "F1847Ganancia", "CARACTER", "12","SI" }, { "F1847CtaF22", "ENTERO", "0","SI" }, { "F1847ValTrib", "CARACTER", "12","SI" } };
                break;
            // Fut opens with FutCliente, FutEmpresa and FutAño like the other Fut tables, but here
            // FutTipo is ENTERO. The nine amount columns, from FutBruto to FutCrExtr and FutFunt,
            // are CARACTER 12, and FutPorc is the one DECIMAL.
            case "Fut":
                CampoTabla = new string[17, 4] { { "FutCliente", "ENTERO", "0","NO" }, { "FutEmpresa", "ENTERO", "0","SI" }, { "FutAño", "ENTERO", "0","SI" }, { "FutTipo", "ENTERO", "0","SI" }, { "FutCalif", "ENTERO", "0","SI" }, { "FutAñoOrigen", "ENTERO", "0","SI" }, { "FutPorc", "DECIMAL", "0","SI" }, { "FutBruto", "CARACTER", "12","SI" }, { "FutCc", "CARACTER", "12","SI" }, { "FutSc", "CARACTER", "12","SI" }, { "Fut1ra", "CARACTER", "12","SI" }, { "FutIncre", "CARACTER", "12","SI" }, { "FutCrCder", "CARACTER", "12","SI" }, { "FutCrSder", "CARACTER", "12","SI" }, { "FutCrExtr", "CARACTER", "12","SI" }, { "FutRutSocFte", "ENTERO", "0","SI" }, { "FutFunt", "CARACTER", "12","SI" } };
                break;
            // FutRta has the same three leading columns, then FutTipo as CARACTER 14 and nine
            // numbered columns, all CARACTER 14, for 4 + 9 = 13 rows.
            case "FutRta":
                CampoTabla = new string[13, 4] { { "FutCliente", "ENTERO", "0","NO" }, { "FutEmpresa", "ENTERO", "0","SI" }, { "FutAño", "ENTERO", "0","SI" }, { "FutTipo", "CARACTER", "14","SI" }, { "Fut231", "CARACTER", "14","SI" }, { "Fut934", "CARACTER", "14","SI" }, { "Fut318", "CARACTER", "14","SI" }, { "Fut232", "CARACTER", "14","SI" }, { "Fut838", "CARACTER", "14","SI" }, { "Fut936", "CARACTER", "14","SI" }, { "Fut937", "CARACTER", "14","SI" }, { "Fut228", "CARACTER", "14","SI" }, { "Fut840", "CARACTER", "14","SI" } };
                break;
            // FutResRtas adds FutTasa as DECIMAL and types FutTipo as CARACTER 10. Its nine
            // numbered or suffixed columns are CARACTER 15, which gives the 14 rows declared. The
            // same column name can therefore have a different type from one Fut table to another.
            case "FutResRtas":
                CampoTabla = new string[14, 4] { { "FutCliente", "ENTERO", "0","NO" }, { "FutEmpresa", "ENTERO", "0","SI" }, { "FutAño", "ENTERO", "0","SI" }, { "FutTasa", "DECIMAL", "0","SI" }, { "FutTipo", "CARACTER", "10","SI" }, { "Fut225", "CARACTER", "15","SI" }, { "Fut229", "CARACTER", "15","SI" }, { "Futsc", "CARACTER", "15","SI" }, { "Fut777", "CARACTER", "15","SI" }, { "Fut980", "CARACTER", "15","SI" }, { "Fut981", "CARACTER", "15","SI" }, { "Fut225cr", "CARACTER", "15","SI" }, { "Fut229cr", "CARACTER", "15","SI" }, { "Fut777cr", "CARACTER", "15","SI" } };
                break;
            // DatoMensual is five wide, flags all six rows NO and gives every row a lowercase
            // label. MensUtm is ENTERO while MensUf, MensDolar and MensIpc are DECIMAL.
            case "DatoMensual":
                CampoTabla = new string[6, 5] { { "MensMes", "ENTERO", "0","NO","mes" }, { "MensAño", "ENTERO", "0","NO","año" }, { "MensUtm", "ENTERO", "0","NO","Utm" }, { "MensUf", "DECIMAL", "0","NO","uf" }, { "MensDolar", "DECIMAL", "0","NO","dolar"}, { "MensIpc", "DECIMAL", "0","NO","ipc"} };
                break;

                   // T14TerRli keeps both a CARACTERLARGO description (TerDescrip) and a CARACTER
                   // 50 one (TerDescripc), and a NUMEROLARGO amount. Like the other T14Ter tables
                   // it starts with TerCliente, TerEmpresa and TerAño.
                   case "T14TerRli":
                CampoTabla = new string[9, 4] { { "TerCliente", "ENTERO", "0","NO" }, { "TerEmpresa", "ENTERO", "0","SI" }, { "TerAño", "ENTERO", "0","SI" }, { "TerTipo", "ENTERO", "0","SI" }, { "TerNumero", "ENTERO", "0","SI" }, { "TerFecha", "FECHA", "0","SI" }, { "TerDescrip", "CARACTERLARGO", "0","SI" }, { "TerDescripc", "CARACTER", "50","SI" }, { "TerMonto", "NUMEROLARGO", "0","SI" } };
                break;
            // T14TerSocios has nine rows; TerSocPart is the only DECIMAL, and TerSocDv is a
            // single-character CARACTER.
            case "T14TerSocios":
                CampoTabla = new string[9, 4] { { "TerCliente", "ENTERO", "0","NO" }, { "TerEmpresa", "ENTERO", "0", "SI" }, { "TerAño", "ENTERO", "0", "SI" }, { "TerSocRut", "ENTERO", "0", "SI" }, { "TerSocDv", "CARACTER", "1", "SI" }, { "TerSocApPat", "CARACTER", "50", "SI" }, { "TerSocApMat", "CARACTER", "50", "SI" }, { "TerSocNombres", "CARACTER", "50", "SI" }, { "TerSocPart", "DECIMAL", "0", "SI" } };
                break;
            // T14TerCapPagado is the smallest of the T14Ter tables, with the three shared leading
            // columns and one NUMEROLARGO capital amount.
            case "T14TerCapPagado":
                CampoTabla = new string[4, 4] { { "TerCliente", "ENTERO", "0","NO" }, { "TerEmpresa", "ENTERO", "0", "SI" }, { "TerAño", "ENTERO", "0", "SI" }, { "TerCapital", "NUMEROLARGO", "0", "SI" }};
                break;
            // T14Ter has 26 rows and four BOOL columns: TerPagoDev, TerRelac, TerOp2014 and
            // TerOpPlazo. The correlative and every money amount are NUMEROLARGO. Only TerEmpresa,
            // TerAño and the four from TerTipoMov to TerRutProv are flagged SI; the rest are NO.
            case "T14Ter":
                CampoTabla = new string[26, 4] { { "TerCliente", "ENTERO", "0","NO" }, { "TerEmpresa", "ENTERO", "0","SI" }, { "TerAño", "ENTERO", "0","SI" }, { "TerCorrel", "NUMEROLARGO", "0","NO" },{ "TerFecha", "FECHA", "0","NO" },{ "TerTipoMov", "ENTERO", "0","SI" },{ "TerPagoDev", "BOOL", "0","SI" },{ "TerTipoDoc", "ENTERO", "0","SI" },{ "TerNroDoc", "NUMEROLARGO", "0","SI" },{ "TerRutProv", "ENTERO", "0","SI" },{ "TerAfecto", "NUMEROLARGO", "0","NO" },{ "TerExento", "NUMEROLARGO", "0", "NO" }, {"TerIva", "NUMEROLARGO", "0","NO" }, { "TerTotal", "NUMEROLARGO", "0","NO" }, { "TerPagado", "NUMEROLARGO", "0","NO" }, { "TerGlosa", "CARACTER", "50","NO" }, { "TerRelac", "BOOL", "0","NO" }, { "TerOp2014", "BOOL", "0","NO" }, { "TerOpPlazo", "BOOL", "0","NO" }, { "TerFechPago", "FECHA", "0","NO" }, { "TerIngreso", "NUMEROLARGO", "0","NO" }, { "TerEgreso", "NUMEROLARGO", "0","NO" }, { "TerSaldo", "NUMEROLARGO", "0","NO" }, { "TerLibro", "ENTERO", "0","NO" }, { "TerLibPeriodo", "ENTERO", "0","NO" }, { "TerPagoDevMonto", "NUMEROLARGO", "0","NO" } };
                break;
            // The Comprobantes layout is also what CompNoConcil returns, so any row added, removed
            // or retyped here changes both tables. cbtDebe and cbtHaber are NUMEROLARGO, and their
            // Uf counterparts and cbtValorUf are DECIMAL.
            case "Comprobantes":
                CampoTabla = new string[23, 4] { { "cbtCliente", "ENTERO", "0", "NO" }, { "cbtEmpresa", "ENTERO", "0", "SI" }, { "cbtAño", "ENTERO", "0", "SI" }, { "cbtTipo", "ENTERO", "0", "SI" }, { "cbtNumero", "ENTERO", "0", "SI" }, { "cbtCuenta", "ENTERO", "0", "NO" }, { "cbtCcosto", "ENTERO", "0", "NO" }, { "cbtFechaEmi", "FECHA", "0", "NO" }, { "cbtFechaVen", "FECHA", "0", "NO" }, { "cbtDebe", "NUMEROLARGO", "0", "NO" }, { "cbtHaber", "NUMEROLARGO", "0", "NO" }, { "cbtMoneda", "ENTERO", "0", "NO" }, { "cbtDebeUf", "DECIMAL", "0","NO" },{ "cbtHaberUf", "DECIMAL", "0","NO" },{ "cbtValorUf", "DECIMAL", "0", "NO" }, { "cbtGlosa", "CARACTER", "50", "NO" }, { "cbtGlosaGral", "CARACTERLARGO", "0", "NO" }, { "cbtNombre", "CARACTER", "50", "NO" }, { "cbtRut", "ENTERO", "0", "NO" }, { "cbtDocum", "ENTERO", "0", "NO" }, { "cbtDocuTipo", "ENTERO", "0", "NO" }, { "cbtLinea", "ENTERO", "0", "NO" }, { "cbtCartola", "ENTERO", "0", "NO" } };
                break;
            // Empresas has 66 rows: 33 identity, address, contact and payroll-setting columns up
            // to EmIvaProp, then 32 ENTERO columns whose names begin EmCt, then EmClogo as FOTO,
            // so 33 + 32 + 1 = 66. EmRut carries "8" in the size slot even though it is ENTERO.
            case "Empresas":
                CampoTabla = new string[66, 4] { { "EmRut", "ENTERO", "8", "NO" }, { "EmDv", "CARACTER", "1", "NO" }, { "EmNombreRs", "CARACTER", "40", "NO" },{ "EmpMaterno", "CARACTER", "20", "SI" },{ "EmApPaterno", "CARACTER", "20", "SI" },{ "EmGiro", "CARACTER", "40", "NO" }, { "EmCalle", "CARACTER", "40", "NO" }, { "EmNumero", "CARACTER", "20", "NO" }, { "EmOficina", "CARACTER", "15", "SI" }, { "EmVilla", "CARACTER", "20", "SI" }, { "EmComunaCodigo", "CARACTER", "10", "NO" }, { "EmComunaNombre", "CARACTER", "40", "NO" }, { "EmCiudadCodigo", "CARACTER", "10", "NO" }, { "EmCiudadNombre", "CARACTER", "40", "NO" }, { "EmTelefono", "CARACTER", "20", "SI" }, { "EmTelefono2", "CARACTER", "20", "SI" }, { "EmCelular", "CARACTER", "20", "SI" }, { "EmCorreo", "CARACTER", "40", "SI" }, { "EmRepLegRut", "ENTERO", "0", "SI" }, { "EmRepLegDv", "CARACTER", "1", "SI" }, { "EmRepLegNombres", "CARACTER", "20", "SI" }, { "EmRepLegApPat", "CARACTER", "20", "SI" }, { "EmRepLegApMat", "CARACTER", "20", "SI" }, { "EmCcaf", "ENTERO", "0", "SI" }, { "EmMutual", "ENTERO", "0", "SI" }, { "EmAccTr", "DECIMAL", "0", "SI" }, { "EmPpm", "DECIMAL", "0", "SI" }, { "EmMesLab", "ENTERO", "0", "SI" }, { "EmCalcGrat", "ENTERO", "0", "SI" }, { "EmCalcHr50", "ENTERO", "0", "SI" }, { "EmCalHr100", "ENTERO", "0", "SI" }, { "EmActEc", "ENTERO", "0", "SI" }, { "EmIvaProp", "BOOL", "0", "SI" }, { "EmCtSueldo", "ENTERO", "0", "SI" }, { "EmCtGratif", "ENTERO", "0", "SI" }, { "EmCtHrsExt", "ENTERO", "0", "SI" }, { "EmCtBonos", "ENTERO", "0", "SI" }, { "EmCtOtImpo", "ENTERO", "0", "SI" }, { "EmCtAsFami", "ENTERO", "0", "SI" }, { "EmCtMovili", "ENTERO", "0", "SI" }, { "EmCtColaci", "ENTERO", "0", "SI" }, { "EmCtOtNoIm", "ENTERO", "0", "SI" }, { "EmCtApEmpr", "ENTERO", "0", "SI" }, { "EmCtSCes16", "ENTERO", "0", "SI" }, { "EmCtSCes08", "ENTERO", "0", "SI" }, { "EmCtSInval", "ENTERO", "0", "SI" }, { "EmCtIndemn", "ENTERO", "0", "SI" }, { "EmCtVacaXf", "ENTERO", "0", "SI" }, { "EmCtIsaxpa", "ENTERO", "0", "SI" }, { "EmCtAfpxpa", "ENTERO", "0", "SI" }, { "EmCtInpxpa", "ENTERO", "0", "SI" }, { "EmCtImptou", "ENTERO", "0", "SI" }, { "EmCtRemxpa", "ENTERO", "0", "SI" }, { "EmCtMutxpa", "ENTERO", "0", "SI" }, { "EmCtCcafpa", "ENTERO", "0", "SI" }, { "EmCtAntici", "ENTERO", "0", "SI" }, { "EmCtOtDesc", "ENTERO", "0", "SI" }, { "EmCtHonxpa", "ENTERO", "0", "SI" }, { "EmCtRetxpa", "ENTERO", "0", "SI" }, { "EmCtClient", "ENTERO", "0", "SI" }, { "EmCtCliebo", "ENTERO", "0", "SI" }, { "EmCtIvaDeb", "ENTERO", "0", "SI" }, { "EmCtVentas", "ENTERO", "0", "SI" }, { "EmCtProvee", "ENTERO", "0", "SI" }, { "EmCtIvaCre", "ENTERO", "0", "SI" }, { "EmClogo", "FOTO", "0", "SI" } };
                break;
            // Contactos flags all ten columns SI. ConSuc is CARACTER 15, the width of SucCodigo in
            // Sucursal and HorSuc in Horario.
            case "Contactos":
                CampoTabla = new string[10, 4] { { "ConRut", "ENTERO", "0", "SI" }, { "ConSuc", "CARACTER", "15", "SI" }, { "ConCargo", "CARACTER", "15", "SI" }, { "ConNombre", "CARACTER", "40", "SI" }, { "ConTelefono1", "CARACTER", "20", "SI" }, { "ConTelefono2", "CARACTER", "20", "SI" }, { "ConCelular1", "CARACTER", "20", "SI" }, { "ConCelular2", "CARACTER", "20", "SI" }, { "ConCorreo1", "CARACTER", "60", "SI" }, { "ConCorreo2", "CARACTER", "60", "SI" } };
                break;
    
            // The first 18 Clientes rows, from CRut to CCorreo, have the same types, widths and
            // flags, in the same order, as the first 18 rows of Empresas; only the names differ.
            // The other 20 rows hold credit, bank and payment-contact data, with
            // CCobrarPorSucursal as the one BOOL.
            case "Clientes":
                CampoTabla = new string[38, 4] { { "CRut", "ENTERO", "8", "NO" }, { "CDv", "CARACTER", "1", "NO" }, { "CNombreRs", "CARACTER", "40", "NO" },{ "CApMaterno", "CARACTER", "20", "SI" },{ "CApPaterno", "CARACTER", "20", "SI" }, { "CGiro", "CARACTER", "40", "NO" }, { "CCalle", "CARACTER", "40", "NO" }, { "CNumero", "CARACTER", "20", "NO" }, { "COficina", "CARACTER", "15", "SI" }, { "CVilla", "CARACTER", "20", "SI" }, { "CComunaCodigo", "CARACTER", "10", "NO" }, { "CComunaNombre", "CARACTER", "40", "NO" }, { "CCiudadCodigo", "CARACTER", "10", "NO" }, { "CCiudadNombre", "CARACTER", "40", "NO" }, { "CTelefono", "CARACTER", "20", "SI" }, { "CTelefono2", "CARACTER", "20", "SI" }, { "CCelular", "CARACTER", "20", "SI" }, { "CCorreo", "CARACTER", "40", "SI" }, { "CClieProv", "ENTERO", "0", "SI" }, { "CLineaCredito", "NUMEROLARGO", "0", "SI" }, { "CBanco", "ENTERO", "0", "SI" }, { "CBcoCuenta", "CARACTER", "20", "SI" }, { "CBcoComoPaga", "CARACTER", "20", "SI" }, { "CCondPago", "CARACTER", "20", "SI" }, { "CFpago", "CARACTER", "20", "SI" }, { "CFechpago", "CARACTER", "20", "SI" }, { "CHorapago", "CARACTER", "20", "SI" }, { "CTipoTipoCta", "CARACTER", "30", "SI" }, { "CEncargadoPago", "CARACTER", "60", "SI" }, { "CEncargadoTelef", "CARACTER", "20", "SI" }, { "CEncargadoTelef2", "CARACTER", "20", "SI" }, { "CEncargadoCelu", "CARACTER", "20", "SI" }, { "CEncargadoCorreo", "CARACTER", "20", "SI" }, { "CbcoSucursal", "CARACTER", "20", "SI" }, { "CFormaPago", "ENTERO", "0", "SI" }, { "CDespDias", "CARACTER", "10", "SI" }, { "CCobrarPorSucursal", "BOOL", "0", "SI" }, { "UltimaCta", "CARACTER", "8", "SI" } };
                break;
            // Sucursal flags only SucRut, SucCodigo and SucNombre NO; its address and
            // purchasing-contact columns are all SI.
            case "Sucursal":
                CampoTabla = new string[14, 4] { { "SucRut", "ENTERO", "8", "NO" }, { "SucCodigo", "CARACTER", "15", "NO" }, { "SucNombre", "CARACTER", "40", "NO" }, { "SucCalle", "CARACTER", "40", "SI" }, { "SucNumero", "CARACTER", "15", "SI" }, { "SucOficina", "CARACTER", "15", "SI" }, { "SucComunaCodigo", "CARACTER", "10", "SI" }, { "SucComunaNombre", "CARACTER", "40", "SI" }, { "SucCiudadCodigo", "CARACTER", "10", "SI" }, { "SucCiudadNombre", "CARACTER", "40", "SI" }, { "SucEncargadoCompra", "CARACTER", "40", "SI" }, { "SucEncargadoCTelefono", "CARACTER", "20", "SI" }, { "SucEncargadoCCelular", "CARACTER", "20", "SI" }, { "SucEncargadoCCorreo", "CARACTER", "40", "SI" } };
                break;
            // Horario stores times as CARACTER of width 5 in four columns, while HorDia is ENTERO.
            // HorCodigo has the same width 15 as HCodigo in HorarioTabla.
            case "Horario":
                CampoTabla = new string[9, 4] { { "HorRut", "ENTERO", "8", "NO" }, { "HorSuc", "CARACTER", "15", "NO" }, { "HorTipo", "CARACTER", "15", "NO" }, { "HorCodigo", "CARACTER", "15", "NO" }, { "HorDia", "ENTERO", "1", "SI" }, { "HorDesdeManana", "CARACTER", "5", "SI" }, { "HorHastaManana", "CARACTER", "5", "SI" }, { "HorDesdeTarde", "CARACTER", "5", "SI" }, { "HorHastaTarde", "CARACTER", "5", "SI" } };
                break;
            // CondPago, Bancos, FormaPago and FechaPago are small code-and-name lists with every
            // column flagged NO; CpPlazo and BcCodigo are ENTERO with a non-zero size slot.
            case "CondPago":
                CampoTabla = new string[3, 4] { { "CpCodigo", "CARACTER", "15", "NO" }, { "CpNombre", "CARACTER", "30", "NO" }, { "CpPlazo", "ENTERO", "4", "NO" } };
                break;
            // This "Bancos" case is separate from "BANCO" further down because the switch compares
            // names case-sensitively.
            case "Bancos":
                CampoTabla = new string[2, 4] { { "BcCodigo", "ENTERO", "3", "NO" }, { "BcNombre", "CARACTER", "40", "NO" } };
                break;
            case "FormaPago":
                CampoTabla = new string[2, 4] { { "FpCodigo", "CARACTER", "15", "NO" }, { "FpNombre", "CARACTER", "40", "NO" } };
                break;
            // FechaPago has the same shape as FormaPago: a CARACTER 15 code and a CARACTER 40
            // name.
            case "FechaPago":
                CampoTabla = new string[2, 4] { { "FecPagoCodigo", "CARACTER", "15", "NO" }, { "FecPagoNombre", "CARACTER", "40", "NO" } };
                break;
            // HorarioTabla splits each time into separate hour and minute columns of CARACTER
            // width 2, eight in all, with two BOOL flags for the morning and afternoon blocks, for
            // 12 rows.
            case "HorarioTabla":
                CampoTabla = new string[12, 4] { { "HCodigo", "CARACTER", "15", "NO" }, { "HDescripcion", "CARACTER", "100", "SI" }, { "HManana", "BOOL", "0", "SI" }, { "HTarde", "BOOL", "0", "SI" }, { "HManHoraDesde", "CARACTER", "2", "SI" }, { "HManMinuDesde", "CARACTER", "2", "SI" }, { "HManHoraHasta", "CARACTER", "2", "SI" }, { "HManMinuHasta", "CARACTER", "2", "SI" }, { "HTarHoraDesde", "CARACTER", "2", "SI" }, { "HTarMinuDesde", "CARACTER", "2", "SI" }, { "HTarHoraHasta", "CARACTER", "2", "SI" }, { "HTarMinuHasta", "CARACTER", "2", "SI" } };
                break;
            // CentroCosto, CentroFamilia and CentroGranFam chain the same way as Region, Ciudad
            // and Comuna: CentroCosto carries CcFamCodigo, which is the code of CentroFamilia, and
            // CentroFamilia carries CcGranFamCodigo, the code of CentroGranFam.
            case "CentroCosto":
                CampoTabla = new string[6, 4] { { "CcCodigo", "ENTERO", "4", "NO" }, { "CcNombre", "CARACTER", "60", "SI" }, { "CcCierre", "BOOL", "0", "SI" }, { "CcEncargado", "CARACTER", "60", "SI" }, { "CcCorreo", "CARACTER", "60", "SI" }, { "CcFamCodigo", "ENTERO", "0", "SI" } };
                break;
            case "CentroFamilia":
                CampoTabla = new string[3, 4] { { "CcFamCodigo", "ENTERO", "0", "NO" }, { "CcFamNombre", "CARACTER", "60", "SI" }, { "CcGranFamCodigo", "ENTERO", "0", "SI" } };
                break;
            case "CentroGranFam":
                CampoTabla = new string[2, 4] { { "CcGranFamCodigo", "ENTERO", "0", "NO" }, { "CcGranFamNombre", "CARACTER", "60", "SI" } };
                break;
            // Ccaf has eight rows; five of them, from CfCredito to CfOtro, are BOOL.
            case "Ccaf":
                CampoTabla = new string[8, 4] { { "CfCodigo", "ENTERO", "4", "NO" }, { "CfNombre", "CARACTER", "60", "SI" }, { "CfPrevired", "ENTERO", "0", "SI" }, { "CfCredito", "BOOL", "0", "SI" }, { "CfDental", "BOOL", "0", "SI" }, { "CfLeasing", "BOOL", "0", "SI" }, { "CfSeguro", "BOOL", "0", "SI" }, { "CfOtro", "BOOL", "0", "SI" } };
                break;
            case "Mutual":
                CampoTabla = new string[3, 4] { { "MtCodigo", "ENTERO", "4", "NO" }, { "MtNombre", "CARACTER", "60", "SI" }, { "MtPrevired", "ENTERO", "0", "SI" } };
                break;
            // Afp, Isapre, DatosFijos, ImptoUnico and AsigFamiliar all start with a month and a
            // year column, the month flagged NO. Afp and AsigFamiliar both name them AfMes and
            // AfAño, which is possible because each layout is looked up only by its own table
            // name.
            case "Afp":
                CampoTabla = new string[9, 4] { { "AfMes", "ENTERO", "0", "NO" }, { "AfAño", "ENTERO", "0", "SI" }, { "AfCodigo", "ENTERO", "0", "SI" }, { "AfNombre", "CARACTER", "60", "SI" }, { "AfPrevired", "ENTERO", "0", "SI" }, { "AfFondoPension", "DECIMAL", "0", "SI" }, { "AfSeguroInvalidez", "DECIMAL", "0", "SI" }, { "AfComision", "DECIMAL", "0", "SI" }, { "AfRecauda", "ENTERO", "0", "SI" } };
                break;
            case "Isapre":
                CampoTabla = new string[5, 4] { { "IsMes", "ENTERO", "0", "NO" }, { "IsAño", "ENTERO", "0", "SI" }, { "IsCodigo", "ENTERO", "0", "SI" }, { "IsNombre", "CARACTER", "60", "SI" }, { "IsPrevired", "ENTERO", "0", "SI" } };
                break;
            // DatosFijos has 14 rows: DfUtm, DfIngMinimo and the two zone caps are ENTERO, and the
            // other values after the month and year are DECIMAL.
            case "DatosFijos":
                CampoTabla = new string[14, 4] { { "DfMes", "ENTERO", "0","NO" }, { "DfAño", "ENTERO", "0","SI" }, { "DfUf", "DECIMAL", "0","SI" }, { "DfUtm", "ENTERO", "0","SI" }, { "DfIngMinimo", "ENTERO", "0","SI" }, { "DfTopeImp", "DECIMAL", "0","SI" }, { "DfTopeImpSc", "DECIMAL", "0","SI" }, { "DfTopeAhorro", "DECIMAL", "0","SI" }, { "DfTopeApv", "DECIMAL", "0","SI" }, { "DfTopeRegAnt", "DECIMAL", "0","SI" }, { "DfGratZonaNorte", "DECIMAL", "0","SI" }, { "DfGratZonaNTope", "ENTERO", "0","SI" }, { "DfGratZonaSur", "DECIMAL", "0","SI" }, { "DfGratZonaSTope", "ENTERO", "0","SI" } };
                break;
            // ImptoUnico keeps each bracket twice, once as Utm bounds and once as peso bounds, and
            // every bound, factor and deduction is DECIMAL.
            case "ImptoUnico":
                CampoTabla = new string[10, 4] { { "IuMes", "ENTERO", "0", "NO" }, { "IuAño", "ENTERO", "0", "SI" }, { "IuTramo", "ENTERO", "0", "SI" }, { "IuDesdeUtm", "DECIMAL", "0", "SI" }, { "IuHastaUtm", "DECIMAL", "0", "SI" }, { "IuFactor", "DECIMAL", "0", "SI" }, { "IuRebajUtm", "DECIMAL", "0", "SI" }, { "IuDespePesos", "DECIMAL", "0", "SI" }, { "IuHastaPesos", "DECIMAL", "0", "SI" }, { "IuRebajaPesos", "DECIMAL", "0", "SI" } };
                break;
            // AsigFamiliar holds its bracket bounds as ENTERO pesos and the benefit value as
            // DECIMAL.
            case "AsigFamiliar":
                CampoTabla = new string[6, 4] { { "AfMes", "ENTERO", "0", "NO" }, { "AfAño", "ENTERO", "0", "SI" }, { "AfTramo", "ENTERO", "0", "SI" }, { "AfDespePesos", "ENTERO", "0", "SI" }, { "AfHastaPesos", "ENTERO", "0", "SI" }, { "AfValor", "DECIMAL", "0", "SI" } };
                break;
            // Personal is five wide with 54 rows and opens with PerCliente, PerEmpresa, PerMes,
            // PerAño and Rut, the same five rows that open PerVariable, HaberesyDescVar and
            // MovPersonal. Some rows, such as Rut, Dv, Foto and Banco, have empty labels, and
            // several Nacionalidad-style rows share the same label text.
            case "Personal":
                CampoTabla = new string[54, 5] { { "PerCliente", "ENTERO", "0","NO","" },  { "PerEmpresa", "ENTERO", "0","SI","" },  { "PerMes", "ENTERO", "0", "NO","" }, { "PerAño", "ENTERO", "0","SI","" }, { "Rut", "ENTERO", "0","SI","" }, { "Dv", "CARACTER", "1","SI","" }, { "ApPat", "CARACTER", "20","SI","Ap.Paterno" }, { "ApMat", "CARACTER", "20","SI","Ap.Materno" }, { "Nombres", "CARACTER", "30","SI","Nombres" }, { "FNacim", "FECHA", "0","SI","Fecha Nacim." }, { "FInicio", "FECHA", "0","SI","Fecha Inicio" }, { "FTermino", "FECHA", "0","SI","Fecha Termino" }, { "CargoCodigo", "ENTERO", "0","SI","Codigo Cargo" }, { "CcCodigo", "ENTERO", "0","SI","Código Cc" }, { "EstadoCivilCodigo", "ENTERO", "30","SI","Codigo Est.Civil" }, { "Sexo", "ENTERO", "0","SI","Sexo" }, { "ContratoCodigo", "ENTERO", "0","SI","Tipo Contrato" }, { "Direcion", "CARACTER", "30","SI","Calle" }, { "Numero", "CARACTER", "15","SI","Número" }, { "Oficina", "CARACTER", "15","SI","Ofic." }, { "Fono", "CARACTER", "15","SI","Teléfono" }, { "Celular", "CARACTER", "15","SI","Celular" }, { "ComunaCod", "CARACTER", "10","SI","Cód.Comuna" }, { "CiudadCod", "CARACTER", "10","SI","Cod.Ciudad" }, { "Nacionalidad", "BOOL", "0","SI","Nacionalidad" }, { "NacionalNomb", "CARACTER", "20","SI","Nacionalidad" }, { "Foto", "FOTO", "0","SI","" }, { "FomaPago", "ENTERO", "0","SI","Forma Pago" }, { "Banco", "ENTERO", "0","SI","" }, { "CtaBancaria", "NUMEROLARGO", "0","SI","Cta.Bancaria" }, { "TipoCtaBancaria", "ENTERO", "0","SI","Tipo Cuenta" }, { "TipoSueldo", "ENTERO", "0","SI","Tipo Sueldo" }, { "Sueldo", "ENTERO", "0","SI","Sueldo" }, { "GratiTipo", "ENTERO", "1","SI","Tipo Grat." }, { "GratiValor", "ENTERO", "0","SI","Grat.pactada" },{ "Movilizacion", "ENTERO", "0","SI","" },{ "Colacion", "ENTERO", "0","SI","" }, { "CfNormal", "ENTERO", "0","SI","Carga Fam.Normal" }, { "CfInvalida", "ENTERO", "0","SI","Carga Fam.Inv." }, { "CfMaternal", "ENTERO", "1","SI","Carga Fam.Mat." }, { "CfSueldo", "ENTERO", "0","SI","Sueldo A.Fam." }, { "Jubilado", "ENTERO", "0","SI","" }, { "AfpCod", "ENTERO", "0","SI","Cod.Afp" }, { "IsaCodigo", "ENTERO", "0","SI","Cod.Isapre" }, { "PactadoCodigo", "ENTERO", "0","SI","Cod.Pactado" }, { "PactadoVAlor", "DECIMAL", "0","SI","Pactado" }, { "SegCesantia", "BOOL", "0","SI","S.Cesantia" }, { "SegCesantiaCod", "ENTERO", "0","SI","Inst.S.Ces." }, { "SegCes11Años", "BOOL", "0","SI","Sc.11 años" }, { "DepConvenido", "ENTERO", "0","SI","Deposito convenido" }, { "GratZona", "ENTERO", "0","SI","Gratificac.Zona" }, { "ApvTipo", "ENTERO", "0","SI","Tipo Apv" }, { "ApvInstituc", "ENTERO", "0","SI","Apv.Inst." }, { "ApvValor", "DECIMAL", "0","SI","Apv.Monto" } };
                break;
            // Vendedor is five wide with 20 rows. It keeps PerCliente and PerEmpresa but not
            // PerMes or PerAño, then repeats Personal's personal-data rows (Rut through Foto,
            // without the employment ones) with the same types and labels, and ends with PorcComis
            // as DECIMAL.
            case "Vendedor":
                CampoTabla = new string[20, 5] {  { "PerCliente", "ENTERO", "0","NO","" },  { "PerEmpresa", "ENTERO", "0","SI","" },{ "Rut", "ENTERO", "0","SI","" }, { "Dv", "CARACTER", "1","SI","" }, { "ApPat", "CARACTER", "20","SI","Ap.Paterno" }, { "ApMat", "CARACTER", "20","SI","Ap.Materno" }, { "Nombres", "CARACTER", "30","SI","Nombres" }, { "FNacim", "FECHA", "0","SI","Fecha Nacim." }, { "Sexo", "ENTERO", "0","SI","Sexo" }, { "Direcion", "CARACTER", "30","SI","Calle" }, { "Numero", "CARACTER", "15","SI","Número" }, { "Oficina", "CARACTER", "15","SI","Ofic." }, { "Fono", "CARACTER", "15","SI","Teléfono" }, { "Celular", "CARACTER", "15","SI","Celular" }, { "ComunaCod", "CARACTER", "10","SI","Cód.Comuna" }, { "CiudadCod", "CARACTER", "10","SI","Cod.Ciudad" }, { "Nacionalidad", "BOOL", "0","SI","Nacionalidad" }, { "NacionalNomb", "CARACTER", "20","SI","Nacionalidad" }, { "Foto", "FOTO", "0","SI","" }, { "PorcComis", "DECIMAL", "0","SI","Comision" } };
                break;
            // PerVariable is also 54 by 5. After the five key rows come four DECIMAL quantities
            // (DiasTrab, Horasextra, hora100, HorasAtr); every row after those is ENTERO, so all
            // money amounts in this table are whole numbers.
            case "PerVariable":
                CampoTabla = new string[54, 5] { { "PerCliente", "ENTERO", "0","NO","" },  { "PerEmpresa", "ENTERO", "0","SI","" },  { "PerMes", "ENTERO", "0", "NO","" }, { "PerAño", "ENTERO", "0","SI","" }, { "Rut", "ENTERO", "0","SI","" }, { "DiasTrab", "DECIMAL", "0","SI","Ds.Trab" }, { "Horasextra", "DECIMAL", "0","SI","Hrs.Ext." }, { "hora100", "DECIMAL", "0","SI","Hrs.Ext." }, { "HorasAtr", "DECIMAL", "0","SI","Hrs.Atr." }, { "Bonos", "ENTERO", "0","SI","" }, { "OtrosI", "ENTERO", "0","SI","Otros Imp." }, { "Indemn", "ENTERO", "0","SI","Indemniz." }, { "FamRet", "ENTERO", "0","SI","Fam.Ret." }, { "Vacaciones", "ENTERO", "0","SI","" }, { "Desahucio", "ENTERO", "0","SI","" }, { "OtrosHdNiNoT", "ENTERO", "0","SI","Otros Hab.No imp y no trib." }, { "Anticipos", "ENTERO", "0","SI","" }, { "Mercaderia", "ENTERO", "0","SI","" }, { "Prestamos", "ENTERO", "0","SI","" }, { "Sueldo", "ENTERO", "0","SI","" }, { "HEnormal", "ENTERO", "0","SI","Hrs.Ext." }, { "HE100", "ENTERO", "0","SI","Hrs.100%" }, { "Hatraso", "ENTERO", "0","SI","Atrasos" }, { "Gratif", "ENTERO", "0","SI","Gratific." }, { "OtrosImp", "ENTERO", "0","SI","Otros Imp." }, { "OtHdImp", "ENTERO", "0","SI","Otros Hab.Imp." }, { "TotImpon", "ENTERO", "0","SI","Tot.Impon." }, { "AsigFam", "ENTERO", "0","SI","Asig.Fam." }, { "Movilizacion", "ENTERO", "0","SI","" }, { "Colacion", "ENTERO", "0","SI","" }, { "OtrosNoImp", "ENTERO", "0","SI","Otros no Imp." }, { "OtHdNiNt", "ENTERO", "0","SI","Otros Hab.No imp y no trib." }, { "OtHdNiTr", "ENTERO", "0","SI","Otros Hab.No imp y trib." }, { "TotalGan", "ENTERO", "0","SI","Total Gan." }, { "Afp", "ENTERO", "0","SI","" }, { "Isapre", "ENTERO", "0","SI","" }, { "AdicIsapre", "ENTERO", "0","SI","Adic.Isapre" }, { "Pactado", "ENTERO", "0","SI","" }, { "ImptoUnico", "ENTERO", "0","SI","Impto.Unico" }, { "OtrosDesc", "ENTERO", "0","SI","Otros Desc." }, { "OtDescHd", "ENTERO", "0","SI","Otros Descuentos" }, { "TotDesc", "ENTERO", "0","SI","Tot.Desc." }, { "Apago", "ENTERO", "0","SI","A Pago" }, { "ImponAfp", "ENTERO", "0","SI","Impon.Afp" }, { "ImponSc", "ENTERO", "0","SI","Impon.Sc." }, { "ImponInd", "ENTERO", "0","SI","Impon.Ind." }, { "TotTribu", "ENTERO", "0","SI","Tot.Tribut." }, { "SinvBase", "ENTERO", "0","SI","Impon.Seg.Inv." }, { "DepConv", "ENTERO", "0","SI","Dep.Convenido" }, { "Apv", "ENTERO", "0","SI","" }, { "ScApTrab", "ENTERO", "0","SI","Sc.Trabaj." }, { "ScApEmpl", "ENTERO", "0","SI","Es.Empl." }, { "Sinvalidez", "ENTERO", "0","SI","Seg.Inval." }, { "GratiZona", "ENTERO", "0","SI","SGratif.Zona" } };
                break;
            // Cargos has three columns; CarCodigo and CarIne are ENTERO and flagged NO.
            case "Cargos":
                CampoTabla = new string[3, 4] { { "CarCodigo", "ENTERO", "0", "NO" }, { "CarDescripcion", "CARACTER", "30", "SI" }, { "CarIne", "ENTERO", "0", "NO" } };
                break;
            // HaberesyDesc has nine rows, ending with three BOOL columns. HdCodigo, HdDescripcion,
            // HdTipo and HdTiempo reappear with the same types and widths in HaberesyDescVar.
            case "HaberesyDesc":
                CampoTabla = new string[9, 4] { { "HdCodigo", "ENTERO", "0", "NO" }, { "HdDescripcion", "CARACTER", "30", "SI" }, { "HdTipo", "ENTERO", "0", "NO" }, { "HdTiempo", "ENTERO", "0", "NO" }, { "HdCtaContable", "ENTERO", "0", "NO" }, { "HdCcaf", "ENTERO", "0", "NO" }, { "HdTributable", "BOOL", "0", "NO" }, { "HdPropDs", "BOOL", "0", "NO" }, { "HdSemCorr", "BOOL", "0", "NO" } };
                break;
            // HaberesyDescVar is 15 by 5: the five per-person key rows, the four columns shared
            // with HaberesyDesc, then HdMoneda, two DECIMAL amounts, and HdDesde, HdHasta and
            // HdBase as ENTERO.
            case "HaberesyDescVar":
                CampoTabla = new string[15, 5] { { "PerCliente", "ENTERO", "0","NO","" }, { "PerEmpresa", "ENTERO", "0","SI","" }, { "PerMes", "ENTERO", "0", "NO","" }, { "PerAño", "ENTERO", "0","SI","" }, { "Rut", "ENTERO", "0","SI","" }, { "HdCodigo", "ENTERO", "0","NO","Cód." }, { "HdDescripcion", "CARACTER", "30","SI","Nombre" }, { "HdTipo", "ENTERO", "0","NO","Tipo" }, { "HdTiempo", "ENTERO", "0","NO","Vigencia" }, { "HdMoneda", "ENTERO", "0","NO","Moneda" }, { "HdMonto1", "DECIMAL", "0","NO","Monto" }, { "HdMonto", "DECIMAL", "0","NO","Val.Calc." }, { "HdDesde", "ENTERO", "0","NO","Desde" }, { "HdHasta", "ENTERO", "0","NO","Hasta" }, { "HdBase", "ENTERO", "0","NO","Base Comis." } };
                break;
            // MovPersonal is nine rows wide by five, with the shared five key rows, a type, a
            // FECHA range in Movdesde and Movhasta, and MovSubsi.
            case "MovPersonal":
                CampoTabla = new string[9, 5] { { "PerCliente", "ENTERO", "0","NO","" }, { "PerEmpresa", "ENTERO", "0","SI","" }, { "PerMes", "ENTERO", "0", "NO","" }, { "PerAño", "ENTERO", "0","SI","" }, { "Rut", "ENTERO", "0","SI","" }, { "Movtipo", "ENTERO", "0","SI","Tipo Mov." }, { "Movdesde", "FECHA", "0","SI","Desde" }, { "Movhasta", "FECHA", "0","SI","Hasta" }, { "MovSubsi", "ENTERO", "0", "SI", "Rut pag.subs." } };
                break;
            // LIQSUEL flags all six columns SI; its four text columns are CARACTER of width 25, so
            // amounts in LIQHABMON and LIQDESMON are held as text.
            case "LIQSUEL":
                CampoTabla = new string[6, 4] { { "LIQRUT", "ENTERO", "0", "SI" }, { "LIQCC", "ENTERO", "0", "SI" }, { "LIQHABDES", "CARACTER", "25", "SI" }, { "LIQHABMON", "CARACTER", "25", "SI" }, { "LIQDESDES", "CARACTER", "25", "SI" }, { "LIQDESMON", "CARACTER", "25", "SI" } };
                break;
            // BANCO uses uppercase column names and flags all 15 SI; it ends with BORR and REGCBT
            // as ENTERO. BORR also appears as an ENTERO SI column in PROVEED, PLCUENT, PlcueIfrs
            // and CECOSTO.
            case "BANCO":
                CampoTabla = new string[15, 4] { { "RUT", "ENTERO", "0", "SI" }, { "MES", "ENTERO", "0", "SI" }, { "ANO", "ENTERO", "0", "SI" }, { "CHEQUE", "ENTERO", "0", "SI" }, { "FECHAE", "FECHA", "0", "SI" }, { "FECHAV", "FECHA", "0", "SI" }, { "NOMBRE", "CARACTER", "30", "SI" }, { "DEPOSI", "ENTERO", "0", "SI" }, { "GIROS", "ENTERO", "0", "SI" }, { "SALDO", "ENTERO", "0", "SI" }, { "CUENTA", "CARACTER", "15", "SI" }, { "CARTOL", "ENTERO", "0", "SI" }, { "MOVIMI", "ENTERO", "0", "SI" }, { "BORR", "ENTERO", "0", "SI" }, { "REGCBT", "ENTERO", "0", "SI" } };
                break;
            case "LIBROCOMPRAS":
                // LIBROCOMPRAS is written over several lines, but still needs exactly 35 groups of
                // 4 strings. Its first 27 rows, up to FacCc, are the whole of LibroHonorarios, and
                // it then adds eight ENTERO FacIl columns.
                CampoTabla = new string[35, 4] { 
                    { "FacRutEmpresa", "ENTERO", "0", "NO" }, { "FacMes", "ENTERO", "0", "NO" }, { "FacAno", "ENTERO", "0", "NO" }, { "FacRutPro", "ENTERO", "0", "NO" }, 
                    { "FacTipoDoc", "ENTERO", "0", "NO" }, { "FacTipoSii", "ENTERO", "0", "NO" }, { "FacAfe", "ENTERO", "0", "NO" }, { "FacNumero", "NUMEROLARGO", "0", "NO" }, 
                    { "FacFolio", "ENTERO", "0", "NO" }, { "FacFechaEm", "FECHA", "0", "NO" }, { "FacFechaVen", "FECHA", "0", "NO" }, { "FacCondPago", "ENTERO", "0", "SI" }, 
                    { "FacTotal", "NUMEROLARGO", "0", "NO" }, { "FacIva", "NUMEROLARGO", "0", "NO" }, { "FacPetr", "NUMEROLARGO", "0", "NO" }, { "FacHarina", "NUMEROLARGO", "0", "NO" }, 
                    { "FacExento", "NUMEROLARGO", "0", "NO" }, { "Fac65Cons", "NUMEROLARGO", "0", "NO" }, { "FacTc", "DECIMAL", "0", "NO" }, { "FacTotalUs", "DECIMAL", "0", "NO" }, 
                    { "FacIvaUs", "DECIMAL", "0", "NO" }, { "FacPetrUs", "DECIMAL", "0", "NO" }, { "Fac65ConsUs", "DECIMAL", "0", "NO" }, { "FacExentoUs", "DECIMAL", "0", "NO" }, 
                    { "FacGlosa", "CARACTER", "50", "NO" }, { "FacCuenta", "ENTERO", "0", "NO" }, { "FacCc", "ENTERO", "0", "NO" }, { "FacIl50", "ENTERO", "0", "NO" }, 
                    { "FacIl30", "ENTERO", "0", "NO" }, { "FacIl25", "ENTERO", "0", "NO" }, { "FacIl15", "ENTERO", "0", "NO" }, { "FacIl15C", "ENTERO", "0", "NO" }, 
                    { "FacIl13", "ENTERO", "0", "NO" }, { "FacIl18", "ENTERO", "0", "NO" }, { "FacIl21", "ENTERO", "0", "NO" } };
                break;
            // DETALLECOMPRAS, DETALLEVENTAS and DetalleHonorarios are identical 16-row layouts
            // written out separately, so a change to one has to be repeated in the other two by
            // hand to keep them equal. Only DetRutRef and DetDocRef are flagged SI.
            case "DETALLECOMPRAS":
                CampoTabla = new string[16, 4] { { "DetRutEmpresa", "ENTERO", "0", "NO" }, { "DetMes", "ENTERO", "0", "NO" }, { "DetAno", "ENTERO", "0", "NO" }, { "DetRutPro", "ENTERO", "0", "NO" }, { "DetTipoDoc", "ENTERO", "0", "NO" }, { "DetTipoSii", "ENTERO", "0", "NO" }, { "DetAfec", "ENTERO", "0", "NO" }, { "DetNumero", "NUMEROLARGO", "0", "NO" }, { "DetFechaEm", "FECHA", "0", "NO" }, { "DetCuenta", "ENTERO", "0", "NO" }, { "DetCc", "ENTERO", "0", "NO" }, { "DetNet", "NUMEROLARGO", "0", "NO" }, { "DetExe", "NUMEROLARGO", "0", "NO" }, { "DetTot", "NUMEROLARGO", "0", "NO" }, { "DetRutRef", "ENTERO", "0", "SI" }, { "DetDocRef", "NUMEROLARGO", "0", "SI" } };
                break;
            // LIBROVENTAS has the 35 LIBROCOMPRAS rows plus three more: FacNumeroH after
            // FacNumero, FacNeto after FacTotal and FacIvaRet after Fac65Cons, giving 38. Rows
            // shift position, so index-based access differs between the two books.
            case "LIBROVENTAS":
                CampoTabla = new string[38, 4] { { "FacRutEmpresa", "ENTERO", "0", "NO" }, { "FacMes", "ENTERO", "0", "NO" }, { "FacAno", "ENTERO", "0", "NO" }, { "FacRutPro", "ENTERO", "0", "NO" }, { "FacTipoDoc", "ENTERO", "0", "NO" }, { "FacTipoSii", "ENTERO", "0", "NO" }, { "FacAfe", "ENTERO", "0", "NO" }, { "FacNumero", "NUMEROLARGO", "0", "NO" }, { "FacNumeroH", "NUMEROLARGO", "0", "NO" }, { "FacFolio", "ENTERO", "0", "NO" }, { "FacFechaEm", "FECHA", "0", "NO" }, { "FacFechaVen", "FECHA", "0", "NO" }, { "FacCondPago", "ENTERO", "0", "SI" }, { "FacTotal", "NUMEROLARGO", "0", "NO" }, { "FacNeto", "NUMEROLARGO", "0", "NO" }, { "FacIva", "NUMEROLARGO", "0", "NO" }, { "FacPetr", "NUMEROLARGO", "0", "NO" }, { "FacHarina", "NUMEROLARGO", "0", "NO" }, { "FacExento", "NUMEROLARGO", "0", "NO" }, { "Fac65Cons", "NUMEROLARGO", "0", "NO" }, { "FacIvaRet", "NUMEROLARGO", "0", "NO" }, { "FacTc", "DECIMAL", "0", "NO" }, { "FacTotalUs", "DECIMAL", "0", "NO" }, { "FacIvaUs", "DECIMAL", "0", "NO" }, { "FacPetrUs", "DECIMAL", "0", "NO" }, { "Fac65ConsUs", "DECIMAL", "0", "NO" }, { "FacExentoUs", "DECIMAL", "0", "NO" }, { "FacGlosa", "CARACTER", "50", "NO" }, { "FacCuenta", "ENTERO", "0", "NO" }, { "FacCc", "ENTERO", "0", "NO" }, { "FacIl50", "ENTERO", "0", "NO" }, { "FacIl30", "ENTERO", "0", "NO" }, { "FacIl25", "ENTERO", "0", "NO" }, { "FacIl15", "ENTERO", "0", "NO" }, { "FacIl15C", "ENTERO", "0", "NO" }, { "FacIl13", "ENTERO", "0", "NO" }, { "FacIl18", "ENTERO", "0", "NO" }, { "FacIl21", "ENTERO", "0", "NO" } };
                break;
            case "DETALLEVENTAS":
                CampoTabla = new string[16, 4] { { "DetRutEmpresa", "ENTERO", "0", "NO" }, { "DetMes", "ENTERO", "0", "NO" }, { "DetAno", "ENTERO", "0", "NO" }, { "DetRutPro", "ENTERO", "0", "NO" }, { "DetTipoDoc", "ENTERO", "0", "NO" }, { "DetTipoSii", "ENTERO", "0", "NO" }, { "DetAfec", "ENTERO", "0", "NO" }, { "DetNumero", "NUMEROLARGO", "0", "NO" }, { "DetFechaEm", "FECHA", "0", "NO" }, { "DetCuenta", "ENTERO", "0", "NO" }, { "DetCc", "ENTERO", "0", "NO" }, { "DetNet", "NUMEROLARGO", "0", "NO" }, { "DetExe", "NUMEROLARGO", "0", "NO" }, { "DetTot", "NUMEROLARGO", "0", "NO" }, { "DetRutRef", "ENTERO", "0", "SI" }, { "DetDocRef", "NUMEROLARGO", "0", "SI" } };
                break;
            // OC has 27 rows, with no month or year columns, and includes the supplier check digit
            // FacDvPro, a delivery date, a discount as both DECIMAL percent and NUMEROLARGO pesos,
            // and three CARACTERLARGO text fields.
            case "OC":
                CampoTabla = new string[27, 4] { { "FacRutEmpresa", "ENTERO", "0", "NO" }, { "FacRutPro", "ENTERO", "0", "NO" }, { "FacDvPro", "CARACTER", "1", "NO" }, { "FacTipoDoc", "ENTERO", "0", "NO" }, { "FacAfe", "ENTERO", "0", "NO" }, { "FacNumero", "NUMEROLARGO", "0", "NO" }, { "FacFechaEm", "FECHA", "0", "NO" }, { "FacFechaVen", "FECHA", "0", "NO" }, { "FacFechaEnt", "FECHA", "0", "NO" }, { "FacCondPago", "ENTERO", "0", "SI" }, { "FacTotal", "NUMEROLARGO", "0", "NO" }, { "FacNeto", "NUMEROLARGO", "0", "NO" }, { "FacIva", "NUMEROLARGO", "0", "NO" }, { "FacExento", "NUMEROLARGO", "0", "NO" }, { "FacDescto", "DECIMAL", "0", "NO" }, { "FacDsctoPesos", "NUMEROLARGO", "0", "NO" }, { "FacTc", "DECIMAL", "0", "NO" }, { "FacTotalUs", "DECIMAL", "0", "NO" }, { "FacIvaUs", "DECIMAL", "0", "NO" }, { "FacExentoUs", "DECIMAL", "0", "NO" }, { "FacGlosa", "CARACTER", "50", "NO" }, { "FacCuenta", "ENTERO", "0", "NO" }, { "FacCc", "ENTERO", "0", "NO" }, { "FacPedidoPor", "CARACTERLARGO", "0", "NO" }, { "FacPedidoA", "CARACTERLARGO", "0", "NO" }, { "FacEstado", "ENTERO", "0", "NO" }, { "FacObs", "CARACTERLARGO", "0", "NO" } };
                break;
            // OCDETALLE has 22 rows. DetRecCantidad, DetRecNet, DetRecExe and DetRecTot mirror
            // DetCantidad, DetNet, DetExe and DetTot with the same types: DECIMAL for the quantity
            // and NUMEROLARGO for the three amounts.
            case "OCDETALLE":
                CampoTabla = new string[22, 4] { { "DetRutEmpresa", "ENTERO", "0", "NO" }, { "DetRutPro", "ENTERO", "0", "NO" }, { "DetTipoDoc", "ENTERO", "0", "NO" }, { "DetAfec", "ENTERO", "0", "NO" }, { "DetNumero", "NUMEROLARGO", "0", "NO" }, { "DetFechaEm", "FECHA", "0", "NO" }, { "DetCodigo", "CARACTER", "20", "NO" }, { "DetDescri", "CARACTERLARGO", "0", "NO" }, { "DetCantidad", "DECIMAL", "0", "NO" }, { "DetPrecio", "DECIMAL", "0", "NO" }, { "DetDescPorc", "DECIMAL", "0", "NO" }, { "DetDescPesos", "NUMEROLARGO", "0", "NO" }, { "DetCuenta", "ENTERO", "0", "NO" }, { "DetCc", "ENTERO", "0", "NO" }, { "DetNet", "NUMEROLARGO", "0", "NO" }, { "DetExe", "NUMEROLARGO", "0", "NO" }, { "DetTot", "NUMEROLARGO", "0", "NO" }, { "DetRecCantidad", "DECIMAL", "0", "NO" }, { "DetRecNet", "NUMEROLARGO", "0", "NO" }, { "DetRecExe", "NUMEROLARGO", "0", "NO" }, { "DetRecTot", "NUMEROLARGO", "0", "NO" }, { "DetEstado", "ENTERO", "0", "NO" } };
                break;
            // OcProductos is only two rows but five wide, so it supplies labels, Código and
            // Descrip, for both of its columns.
            case "OcProductos":
                CampoTabla = new string[2, 5] { { "OcPCodigo", "CARACTER", "15", "NO","Código" }, { "OcPDescrip", "CARACTERLARGO", "0", "NO","Descrip" } };
                break;
            // LibroHonorarios is the first 27 rows of LIBROCOMPRAS, in the same order, without the
            // FacIl columns.
            case "LibroHonorarios":
                CampoTabla = new string[27, 4] { { "FacRutEmpresa", "ENTERO", "0", "NO" }, { "FacMes", "ENTERO", "0", "NO" }, { "FacAno", "ENTERO", "0", "NO" }, { "FacRutPro", "ENTERO", "0", "NO" }, { "FacTipoDoc", "ENTERO", "0", "NO" }, { "FacTipoSii", "ENTERO", "0", "NO" }, { "FacAfe", "ENTERO", "0", "NO" }, { "FacNumero", "NUMEROLARGO", "0", "NO" }, { "FacFolio", "ENTERO", "0", "NO" }, { "FacFechaEm", "FECHA", "0", "NO" }, { "FacFechaVen", "FECHA", "0", "NO" }, { "FacCondPago", "ENTERO", "0", "SI" }, { "FacTotal", "NUMEROLARGO", "0", "NO" }, { "FacIva", "NUMEROLARGO", "0", "NO" }, { "FacPetr", "NUMEROLARGO", "0", "NO" }, { "FacHarina", "NUMEROLARGO", "0", "NO" }, { "FacExento", "NUMEROLARGO", "0", "NO" }, { "Fac65Cons", "NUMEROLARGO", "0", "NO" }, { "FacTc", "DECIMAL", "0", "NO" }, { "FacTotalUs", "DECIMAL", "0", "NO" }, { "FacIvaUs", "DECIMAL", "0", "NO" }, { "FacPetrUs", "DECIMAL", "0", "NO" }, { "Fac65ConsUs", "DECIMAL", "0", "NO" }, { "FacExentoUs", "DECIMAL", "0", "NO" }, { "FacGlosa", "CARACTER", "50", "NO" }, { "FacCuenta", "ENTERO", "0", "NO" }, { "FacCc", "ENTERO", "0", "NO" } };
                break;
            case "DetalleHonorarios":
                CampoTabla = new string[16, 4] { { "DetRutEmpresa", "ENTERO", "0", "NO" }, { "DetMes", "ENTERO", "0", "NO" }, { "DetAno", "ENTERO", "0", "NO" }, { "DetRutPro", "ENTERO", "0", "NO" }, { "DetTipoDoc", "ENTERO", "0", "NO" }, { "DetTipoSii", "ENTERO", "0", "NO" }, { "DetAfec", "ENTERO", "0", "NO" }, { "DetNumero", "NUMEROLARGO", "0", "NO" }, { "DetFechaEm", "FECHA", "0", "NO" }, { "DetCuenta", "ENTERO", "0", "NO" }, { "DetCc", "ENTERO", "0", "NO" }, { "DetNet", "NUMEROLARGO", "0", "NO" }, { "DetExe", "NUMEROLARGO", "0", "NO" }, { "DetTot", "NUMEROLARGO", "0", "NO" }, { "DetRutRef", "ENTERO", "0", "SI" }, { "DetDocRef", "NUMEROLARGO", "0", "SI" } };
                break;
            // In PROVEED only MAEPRUT is flagged NO among its 33 columns; MAEPMAIL is the one
            // CARACTERLARGO.
            case "PROVEED":
                CampoTabla = new string[33, 4] { { "MAEPCOD", "ENTERO", "0", "SI" }, { "MAEPRUT", "ENTERO", "0", "NO" }, { "MAEPDIV", "CARACTER", "1", "SI" }, { "MAEPRAS", "CARACTER", "40", "SI" }, { "MAEPAPE", "CARACTER", "40", "SI" }, { "MAEPAPM", "CARACTER", "40", "SI" }, { "MAEPDIR", "CARACTER", "40", "SI" }, { "MAEPNUM", "CARACTER", "6", "SI" }, { "MAEPOFI", "CARACTER", "6", "SI" }, { "MAEPCOM", "CARACTER", "15", "SI" }, { "MAEPCIU", "CARACTER", "15", "SI" }, { "MAEPREL", "CARACTER", "40", "SI" }, { "MAEPRLM", "CARACTER", "40", "SI" }, { "MAEPRLN", "CARACTER", "40", "SI" }, { "MAEPRRL", "ENTERO", "0", "SI" }, { "MAEPDRL", "CARACTER", "1", "SI" }, { "MAEPATS", "CARACTER", "40", "SI" }, { "MAEPFON", "CARACTER", "15", "SI" }, { "MAEPTEX", "CARACTER", "15", "SI" }, { "MAEPFAX", "CARACTER", "15", "SI" }, { "MAEPDDD", "ENTERO", "0", "SI" }, { "MAEPAIV", "CARACTER", "1", "SI" }, { "MAEPCLI", "CARACTER", "1", "SI" }, { "MAEPCOC", "ENTERO", "0", "SI" }, { "MAEPULF", "ENTERO", "0", "SI" }, { "MAEPFEV", "FECHA", "0", "SI" }, { "MAEPPPM", "ENTERO", "0", "SI" }, { "MAEPFEC", "FECHA", "0", "SI" }, { "MAEPUSU", "CARACTER", "10", "SI" }, { "MAEPACT", "CARACTER", "1", "SI" }, { "BORR", "ENTERO", "0", "SI" }, { "MAEPMAIL", "CARACTERLARGO", "0", "SI" }, { "MAEPCOB", "CARACTER", "40", "SI" } };
                break;
            // PLCUENT has 40 rows: twelve NUMEROLARGO PCTDE columns and twelve PCTHA columns
            // numbered 01 to 12, surrounded by account data. PCTNOMB is CARACTER 30 here.
            case "PLCUENT":
                CampoTabla = new string[40, 4] { { "PCTCODI", "ENTERO", "0", "NO" }, { "PCTNOMB", "CARACTER", "30", "SI" }, { "PCTTIPO", "ENTERO", "0", "SI" }, { "PCTDEBE", "NUMEROLARGO", "0", "SI" }, { "PCTHABE", "NUMEROLARGO", "0", "SI" }, { "PCTACIN", "ENTERO", "0", "SI" }, { "PCTAFUF", "ENTERO", "0", "SI" }, { "PCTANAL", "ENTERO", "0", "SI" }, { "PCTCIER", "FECHA", "0", "SI" }, { "PCTUSUA", "CARACTER", "7", "SI" }, { "PCTFEIN", "FECHA", "0", "SI" }, { "PCTDE01", "NUMEROLARGO", "0", "SI" }, { "PCTDE02", "NUMEROLARGO", "0", "SI" }, { "PCTDE03", "NUMEROLARGO", "0", "SI" }, { "PCTDE04", "NUMEROLARGO", "0", "SI" }, { "PCTDE05", "NUMEROLARGO", "0", "SI" }, { "PCTDE06", "NUMEROLARGO", "0", "SI" }, { "PCTDE07", "NUMEROLARGO", "0", "SI" }, { "PCTDE08", "NUMEROLARGO", "0", "SI" }, { "PCTDE09", "NUMEROLARGO", "0", "SI" }, { "PCTDE10", "NUMEROLARGO", "0", "SI" }, { "PCTDE11", "NUMEROLARGO", "0", "SI" }, { "PCTDE12", "NUMEROLARGO", "0", "SI" }, { "PCTHA01", "NUMEROLARGO", "0", "SI" }, { "PCTHA02", "NUMEROLARGO", "0", "SI" }, { "PCTHA03", "NUMEROLARGO", "0", "SI" }, { "PCTHA04", "NUMEROLARGO", "0", "SI" }, { "PCTHA05", "NUMEROLARGO", "0", "SI" }, { "PCTHA06", "NUMEROLARGO", "0", "SI" }, { "PCTHA07", "NUMEROLARGO", "0", "SI" }, { "PCTHA08", "NUMEROLARGO", "0", "SI" }, { "PCTHA09", "NUMEROLARGO", "0", "SI" }, { "PCTHA10", "NUMEROLARGO", "0", "SI" }, { "PCTHA11", "NUMEROLARGO", "0", "SI" }, { "PCTHA12", "NUMEROLARGO", "0", "SI" }, { "BORR", "ENTERO", "0", "SI" }, { "PCTCLAS", "ENTERO", "0", "SI" }, { "PCTSII", "CARACTER", "10", "SI" }, { "PCTBCO", "ENTERO", "0", "SI" }, { "PCTVEND", "ENTERO", "0", "SI" } };
                break;
            // PCTSALDOS is keyed by client, company, year, account and cost centre, and holds
            // three sets of twelve monthly values (PCTDE, PCTHA, PCTPT), all CARACTER 13 text
            // rather than the NUMEROLARGO used in PLCUENT. That gives 5 + 36 = 41 rows.
            case "PCTSALDOS":
                CampoTabla = new string[41, 4] { { "PctCliente", "ENTERO", "0", "NO" }, { "PctEmpresa", "ENTERO", "0", "SI" }, { "PctAño", "ENTERO", "0", "SI" }, { "PCTCODI", "ENTERO", "0", "NO" },{ "PCTCCOS", "ENTERO", "0", "NO" }, { "PCTDE01", "CARACTER", "13", "SI" }, { "PCTDE02", "CARACTER", "13", "SI" }, { "PCTDE03", "CARACTER", "13", "SI" }, { "PCTDE04", "CARACTER", "13", "SI" }, { "PCTDE05", "CARACTER", "13", "SI" }, { "PCTDE06", "CARACTER", "13", "SI" }, { "PCTDE07", "CARACTER", "13", "SI" }, { "PCTDE08", "CARACTER", "13", "SI" }, { "PCTDE09", "CARACTER", "13", "SI" }, { "PCTDE10", "CARACTER", "13", "SI" }, { "PCTDE11", "CARACTER", "13", "SI" }, { "PCTDE12", "CARACTER", "13", "SI" }, { "PCTHA01", "CARACTER", "13", "SI" }, { "PCTHA02", "CARACTER", "13", "SI" }, { "PCTHA03", "CARACTER", "13", "SI" }, { "PCTHA04", "CARACTER", "13", "SI" }, { "PCTHA05", "CARACTER", "13", "SI" }, { "PCTHA06", "CARACTER", "13", "SI" }, { "PCTHA07", "CARACTER", "13", "SI" }, { "PCTHA08", "CARACTER", "13", "SI" }, { "PCTHA09", "CARACTER", "13", "SI" }, { "PCTHA10", "CARACTER", "13", "SI" }, { "PCTHA11", "CARACTER", "13", "SI" }, { "PCTHA12", "CARACTER", "13", "SI" }, { "PCTPT01", "CARACTER", "13", "SI" }, { "PCTPT02", "CARACTER", "13", "SI" }, { "PCTPT03", "CARACTER", "13", "SI" }, { "PCTPT04", "CARACTER", "13", "SI" }, { "PCTPT05", "CARACTER", "13", "SI" }, { "PCTPT06", "CARACTER", "13", "SI" }, { "PCTPT07", "CARACTER", "13", "SI" }, { "PCTPT08", "CARACTER", "13", "SI" }, { "PCTPT09", "CARACTER", "13", "SI" }, { "PCTPT10", "CARACTER", "13", "SI" }, { "PCTPT11", "CARACTER", "13", "SI" }, { "PCTPT12", "CARACTER", "13", "SI" } };
                break;
            // PlcueIfrs matches PLCUENT row for row except that PCTNOMB is CARACTERLARGO and
            // PCTBCO is absent, which is why it declares 39 rows instead of 40 and why PCTVEND
            // sits one index earlier.
            case "PlcueIfrs":
                CampoTabla = new string[39, 4] { { "PCTCODI", "ENTERO", "0", "NO" }, { "PCTNOMB", "CARACTERLARGO", "0", "SI" }, { "PCTTIPO", "ENTERO", "0", "SI" }, { "PCTDEBE", "NUMEROLARGO", "0", "SI" }, { "PCTHABE", "NUMEROLARGO", "0", "SI" }, { "PCTACIN", "ENTERO", "0", "SI" }, { "PCTAFUF", "ENTERO", "0", "SI" }, { "PCTANAL", "ENTERO", "0", "SI" }, { "PCTCIER", "FECHA", "0", "SI" }, { "PCTUSUA", "CARACTER", "7", "SI" }, { "PCTFEIN", "FECHA", "0", "SI" }, { "PCTDE01", "NUMEROLARGO", "0", "SI" }, { "PCTDE02", "NUMEROLARGO", "0", "SI" }, { "PCTDE03", "NUMEROLARGO", "0", "SI" }, { "PCTDE04", "NUMEROLARGO", "0", "SI" }, { "PCTDE05", "NUMEROLARGO", "0", "SI" }, { "PCTDE06", "NUMEROLARGO", "0", "SI" }, { "PCTDE07", "NUMEROLARGO", "0", "SI" }, { "PCTDE08", "NUMEROLARGO", "0", "SI" }, { "PCTDE09", "NUMEROLARGO", "0", "SI" }, { "PCTDE10", "NUMEROLARGO", "0", "SI" }, { "PCTDE11", "NUMEROLARGO", "0", "SI" }, { "PCTDE12", "NUMEROLARGO", "0", "SI" }, { "PCTHA01", "NUMEROLARGO", "0", "SI" }, { "PCTHA02", "NUMEROLARGO", "0", "SI" }, { "PCTHA03", "NUMEROLARGO", "0", "SI" }, { "PCTHA04", "NUMEROLARGO", "0", "SI" }, { "PCTHA05", "NUMEROLARGO", "0", "SI" }, { "PCTHA06", "NUMEROLARGO", "0", "SI" }, { "PCTHA07", "NUMEROLARGO", "0", "SI" }, { "PCTHA08", "NUMEROLARGO", "0", "SI" }, { "PCTHA09", "NUMEROLARGO", "0", "SI" }, { "PCTHA10", "NUMEROLARGO", "0", "SI" }, { "PCTHA11", "NUMEROLARGO", "0", "SI" }, { "PCTHA12", "NUMEROLARGO", "0", "SI" }, { "BORR", "ENTERO", "0", "SI" }, { "PCTCLAS", "ENTERO", "0", "SI" }, { "PCTSII", "CARACTER", "10", "SI" }, { "PCTVEND", "ENTERO", "0", "SI" } };
                break;
            // CECOSTO has nine rows; only COSCODI is flagged NO, and it has both an opening date,
            // COSFEIN, and a closing date, COSFECI.
            case "CECOSTO":
                CampoTabla = new string[9, 4] { { "COSCODI", "ENTERO", "0", "NO" }, { "COSNOMB", "CARACTER", "30", "SI" }, { "COSDEBE", "ENTERO", "0", "SI" }, { "COSHABE", "ENTERO", "0", "SI" }, { "COSACIN", "ENTERO", "0", "SI" }, { "COSFEIN", "FECHA", "0", "SI" }, { "COSUSUA", "CARACTER", "7", "SI" }, { "COSFECI", "FECHA", "0", "SI" }, { "BORR", "ENTERO", "0", "SI" } };
                break;
            // Equivalencias flags all five columns SI, pairing a code and description with an
            // equivalent code and description, the descriptions as CARACTERLARGO.
            case "Equivalencias":
                CampoTabla = new string[5, 4] { { "EqTipo", "CARACTER", "30", "SI" }, { "EqCodigo", "CARACTER", "30", "SI" }, { "EqDescri", "CARACTERLARGO", "0", "SI" }, { "EqCodigoeQ", "CARACTER", "30", "SI" }, { "EqDescrieQ", "CARACTERLARGO", "0", "SI" } };
                break;
            // CARPETAS has eight rows, all SI: six CARACTERLARGO path and connection texts and two
            // ENTERO company identifiers.
            case "CARPETAS":
                CampoTabla = new string[8, 4] { { "CARPETADATOS", "CARACTERLARGO", "0", "SI" }, { "BASEDATOS", "CARACTERLARGO", "0", "SI" }, { "CONEXION", "CARACTERLARGO", "0", "SI" }, { "DATOSORIGEN", "CARACTERLARGO", "0", "SI" }, { "RUTEMPRESA", "ENTERO", "0", "SI" }, { "CODIGOEMPRESA", "ENTERO", "0", "SI" }, { "SQLSERVIDOR", "CARACTERLARGO", "0", "SI" }, { "SQLBASEDATOS", "CARACTERLARGO", "0", "SI" } };
                break;
            // ULTIMOSINGRESOS is one row four wide, so unlike the 1-by-0 default it has readable
            // elements at [0, 0] through [0, 3].
            case "ULTIMOSINGRESOS":
                // The recent data folders offered by the configuration screen, in the parameter file.
                CampoTabla = new string[1, 4] { { "CC", "CARACTERLARGO", "0", "SI" } };
                break;
            // Cierre's two BOOL columns are CieEstado and CieEsAnual; its four NO-flagged columns
            // are CieEmpresa, CieModulo, CieMes and CieAño.
            case "Cierre":
                // One row per company, year, month and module; CieEstado true means closed.
                CampoTabla = new string[7, 4] { { "CieEmpresa", "ENTERO", "0", "NO" }, { "CieCliente", "ENTERO", "0", "SI" }, { "CieModulo", "ENTERO", "0", "NO" }, { "CieMes", "ENTERO", "0", "NO" }, { "CieAño", "ENTERO", "0", "NO" }, { "CieEstado", "BOOL", "0", "SI" }, { "CieEsAnual", "BOOL", "0", "SI" } };
                break;
            // The recursive call ends after one level, because the Comprobantes case builds its
            // own array without calling Campos. Every call also allocates a new array, so a caller
            // that edits the result does not affect the next call for either name.
            case "CompNoConcil":
                // Movements not yet reconciled keep the layout of Comprobantes, column for column.
                CampoTabla = Campos("Comprobantes");
                break;
            // BancosConfig is the second table with a BcCodigo column, here as an ENTERO flagged
            // SI, alongside BcEmpresa and BcCtaContable flagged NO.
            case "BancosConfig":
                // One bank account of a company, keyed by BcEmpresa and BcCtaContable.
                CampoTabla = new string[11, 4] { { "BcCliente", "ENTERO", "0", "SI" }, { "BcEmpresa", "ENTERO", "0", "NO" }, { "BcNroCta", "CARACTER", "20", "SI" }, { "BcEjecutivo", "CARACTER", "40", "SI" }, { "BcTelefono", "CARACTER", "20", "SI" }, { "BcCorreo", "CARACTER", "40", "SI" }, { "BcDireccion", "CARACTER", "40", "SI" }, { "BcComuna", "CARACTER", "40", "SI" }, { "Bcsucursal", "CARACTER", "40", "SI" }, { "BcCodigo", "ENTERO", "0", "SI" }, { "BcCtaContable", "ENTERO", "0", "NO" } };
                break;
                    
            }
            // Returns either the array built by the matching case or the 1-by-0 default from
            // before the switch; the method never returns null.
            return CampoTabla;
        }
    }
}
