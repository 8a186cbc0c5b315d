/*
 * Maps a table name and a column name to a short display caption. Nombre picks a two-column lookup
 * array for one of four known table names, scans its first column for an exact match of the field
 * name, and returns the caption paired with it. A field or table with no entry comes back
 * unchanged.
 */
namespace Departamentos
{
    class ClassCamposDeTablas
    {
        /// <summary>
        /// Example: Nombre("COVOC","SALDOPAGO") returns "Por Pagar", while Nombre("COVOC","OTRO")
        /// or any table outside the switch returns the field name as given. The match uses string
        /// equality, so it is case-sensitive: "saldopago" finds nothing.
        /// </summary>
        public string Nombre(string Tabla,string Campo)
        {
            // Defaulting to the field name means callers still get a caption they can show when no
            // mapping exists.
            string Retorna = Campo;
            // This empty initial array has a GetLength(1) of zero, and the check after the switch
            // relies on that to skip the scan for unrecognized tables.
            string[,] Arreglo = new string[,] { };
            switch (Tabla)
            {
                case "COVOC":
                    Arreglo = new string[,] 
                    {
                        {"CC","Código"},
                        {"RUTEMP","Empresa"},
                        {"NUMERO","Nro."},
                        {"FECHA","Fecha"},
                        {"RUT","Rut"},
                        {"NOMBRE","Proveed"},
                        { "TIPO","TipoDoc"},
                        {"CONCEPTO","Detalle"},
                        {"EXENTO","Exento"},
                        { "NETO","Neto"},
                        { "IVA","Iva"},
                        { "RETEN","Retenc"},
                        {"TOT","Total"},
                        { "RECEPCIONADO","Recepcionado"},
                        { "SALDORECEP","Saldo Rec"},
                        { "PAGO","Pago"},
                        { "FECHAENTREGA","Fec.Entrega"},
                        { "SALDOPAGO","Por Pagar"}
                    };
                    break;
                case "ACTFIJO":
                    Arreglo = new string[,] 
                    {
                        {"AFCODIG","Código"},
                        { "AFCUENT","Cuenta"},
                        { "AFCCOST","C.c.:"},
                        { "AFDESCR","Descripción"},
                        { "AFFEADQ","Fecha"},
                        { "AFDOCUM","Dcoto."},
                        {"TIPO","TipoDoc"},
                        { "AFVALCO","Monto"}
                    };
                    break;
                case "COVOBRAS"://para la ayuda
                    Arreglo = new string[,] 
                    {
                        {"COSCODI","Código"},
                        { "OBRARUT","Empresa"},
                        { "OBICONS","I-Constr"},
                        { "OBUF","Val.Uf"},
                        { "OBPESOS","Val.Pesos"},
                        { "OBESTADO","Estado"},
                        { "OBCLIENTE","Cliente"},
                        { "OBINICIO","F.Inic."},
                        {"OBNOMBRE","Nombre Obra"}
                    };
                    break;
                case "COMPROBA":
                    Arreglo = new string[,] 
                    {
                        {"CODELIN","Lin"},
                        {"CODECUE","Cuenta"},
                        { "CODECEN","C.c.:"},
                        { "CODEDEB","Debe"},
                        { "CODEHAB","Haber"},
                        { "CODEFEC","Fecha"},
                        { "CODEANA","Rut"},
                        { "CODENUE","Docto."},
                        {"CODETIP","Tp"},
                        { "CODENUM","Nro."},
                        {"CODEGLO","Glosa"}
                    };
                    break;
            }
            // For a table name no case handles, the array is still the empty one with zero
            // columns, so the loop is skipped and Campo is returned.
            if (Arreglo.GetLength(1) > 0)
            {
                for (int i = 0; i < Arreglo.GetLength(0); i++)
                {
                    // The first matching row wins because of the break, so a field key listed
                    // twice would only ever yield its first caption.
                    if (Arreglo[i, 0] == Campo)
                    {
                        Retorna = Arreglo[i, 1];
                        break;
                    }
                }
            }
            return Retorna;
        }
    
    }
}
