/*
 * Holds one header row of the PromesasEnc table, keyed by building and promise number, as a set of
 * fields with matching properties. Callers set PrEdificio and PrNro, then Recupera loads the row
 * and copies it into the fields, while RecuperaTabla lists every promise of the building. Graba
 * writes all 31 columns and GrabaEscrit writes only the key and deed columns. Both call
 * ExisteRegistro first, which sets the shared InsUpd and Were fields to choose between insert and
 * update. Elimina deletes the row for the current key, and every filter is built from the field
 * values at call time.
 */
using System;



using System.Text;

using System.Data;



namespace Departamentos
{
    class ClassPromesas
    {

        /// <summary>
        /// The key fields start as empty strings rather than null, so ISqlStr and DevuelveWere can
        /// call ToString and Replace on them before any value is set.
        /// </summary>
        string PrEdificio = "";
        string PrNro = "";
        /// <summary>
        /// 1900-01-01 serves as the empty date, both here and when LlenaClase finds no row.
        /// </summary>
        DateTime PrFecha = new DateTime(1900,01,01);
        /// <summary>
        /// Each double amount below has a long companion named with a trailing P; both are saved
        /// and loaded as separate columns, and this class does not compute one from the other.
        /// </summary>
        double PrPrecio = 0;
        double PrReserva = 0;
        long PrReservaP = 0;
        double PrPie = 0;
        long PrPieP = 0;
        double PrCvta = 0;
        long PrCvtaP = 0;
        double PrCuotas = 0;
        long PrCuotasP = 0;
        int PrCuotaNro = 0;
        double PrEscritura = 0;
        long PrEscrituraP = 0;
        double PrHipotecario = 0;
        long PrHipotecarioP = 0;
        int PrEstado = 0;
        int PrComprador = 0;
        double PrValorUf = 0;
        int PrConIva = 0;
        int PrVendedor = 0;
        /// <summary>
        /// The PrEsc fields are the only columns besides the key that GrabaEscrit writes.
        /// </summary>
        DateTime PrEscFecha = new DateTime(1900, 01, 01);
        string PrEscNotaria = "";
        int PrEscBanco = 0;
        int PrEscRepertorio = 0;
        int PrEscFojas = 0;
        int PrEscNro = 0;
        int PrEscAño = 0;
        double PrDescPorc = 0;
        double PrDescUf = 0;


        /// <summary>
        /// Set by ExisteRegistro or Elimina and read right after by the save or delete; Were is
        /// empty for an insert and holds the key filter for an update or delete.
        /// </summary>
        string InsUpd;
        string Were;
        /// <summary>
        /// Dtu holds what Recupera loaded for the current key, and Dtt holds what RecuperaTabla
        /// loaded for the whole building.
        /// </summary>
        DataTable Dtu;
        DataTable Dtt;

        string Tabla = "PromesasEnc";

        public string PrEdificio_ { get { return PrEdificio; } set { PrEdificio = value; } }
        public string PrNro_ { get { return PrNro; } set { PrNro = value; } }
        public DateTime PrFecha_ { get { return PrFecha; } set { PrFecha = value; } }
        public double PrPrecio_ { get { return PrPrecio; } set { PrPrecio = value; } }
        public double PrReserva_ { get { return PrReserva; } set { PrReserva = value; } }
        public long PrReservaP_ { get { return PrReservaP; } set { PrReservaP = value; } }
        public double PrPie_ { get { return PrPie; } set { PrPie = value; } }
        public long PrPieP_ { get { return PrPieP; } set { PrPieP = value; } }
        public double PrCvta_ { get { return PrCvta; } set { PrCvta = value; } }
        public long PrCvtaP_ { get { return PrCvtaP; } set { PrCvtaP = value; } }
        public double PrCuotas_ { get { return PrCuotas; } set { PrCuotas = value; } }
        public long PrCuotasP_ { get { return PrCuotasP; } set { PrCuotasP = value; } }
        public int PrCuotaNro_ { get { return PrCuotaNro; } set { PrCuotaNro = value; } }
        public double PrEscritura_ { get { return PrEscritura; } set { PrEscritura = value; } }
        public long PrEscrituraP_ { get { return PrEscrituraP; } set { PrEscrituraP = value; } }
        public double PrHipotecario_ { get { return PrHipotecario; } set { PrHipotecario = value; } }
        public long PrHipotecarioP_ { get { return PrHipotecarioP; } set { PrHipotecarioP = value; } }
        public int PrEstado_ { get { return PrEstado; } set { PrEstado = value; } }
        public int PrComprador_ { get { return PrComprador; } set { PrComprador = value; } }
        public double PrValorUf_ { get { return PrValorUf; } set { PrValorUf = value; } }

        public DataTable Dtu_ { get { return Dtu; } set { Dtu = value; } }

        public DataTable Dtt_ { get { return Dtt; } set { Dtt = value; } }
        public int PrConIva_ { get { return PrConIva; } set { PrConIva = value; } }
        public int PrVendedor_ { get { return PrVendedor; } set { PrVendedor = value; } }
        public DateTime PrEscFecha_ { get { return PrEscFecha; } set { PrEscFecha = value; } }
        public string PrEscNotaria_ { get { return PrEscNotaria; } set { PrEscNotaria = value; } }
        public int PrEscBanco_ { get { return PrEscBanco; } set { PrEscBanco = value; } }
        public int PrEscRepertorio_ { get { return PrEscRepertorio; } set { PrEscRepertorio = value; } }
        public int PrEscFojas_ { get { return PrEscFojas; } set { PrEscFojas = value; } }
        public int PrEscNro_ { get { return PrEscNro; } set { PrEscNro = value; } }
        public int  PrEscAño_ { get { return PrEscAño; } set { PrEscAño = value; } }
        public double PrDescPorc_ { get { return PrDescPorc; } set { PrDescPorc = value; } }
        public double PrDescUf_ { get { return PrDescUf; } set { PrDescUf = value; } }

        /// <summary>
        /// Upserts the full row. ExisteRegistro must run first because it sets the InsUpd and Were
        /// that SqlGraba receives: if the key already exists the row is updated under that key,
        /// otherwise all 31 columns are inserted. Returns what ClassBaseDatos.Graba reports.
        /// </summary>
        public bool Graba()
        {
            bool Sw = true;

            Subruti susr = new Subruti();
 
            //-- Verifica que exista registro
            ExisteRegistro();

            ClassBaseDatos clbd = new ClassBaseDatos();

            Sw = clbd.Graba(susr.SqlGraba(Tabla, ISqlStr(Tabla),
                  InsUpd, Were, true));

            return Sw;
        }

        /// <summary>
        /// Writes only the nine key and deed columns, and only when a row with the key already
        /// exists. If none exists, nothing is written and the method still returns true, so a false
        /// result comes only from a failed update.
        /// </summary>
        public bool GrabaEscrit()
        {
            bool Sw = true;

            Subruti susr = new Subruti();

            //-- Verifica que exista registro
            ExisteRegistro();

            if(InsUpd == TipoGrabacion.UPDATE.ToString())
            {
                ClassBaseDatos clbd = new ClassBaseDatos();

                Sw = clbd.Graba(susr.SqlGraba(Tabla, ISqlEscrit(Tabla),
                      InsUpd, Were, true));
            }
           

            return Sw;
        }


        /// <summary>
        /// Loads the rows matching building and promise into Dtu, ordered by promise number. It
        /// then fills the fields from the first row, or resets them when no row matches.
        /// </summary>
        public void Recupera()
        {
            ClassBaseDatos clbd = new ClassBaseDatos();
            
            DataTable Dt = clbd.TablaConFiltro(Tabla,"SELECT * FROM " + Tabla + DevuelveWere() + " ORDER BY PrNro");

            Dtu = Dt;

            LlenaClase(Dt);
        }


        /// <summary>
        /// On a match, every column is copied from row 0, with numbers and dates parsed from their
        /// text under the current culture, so a column whose text is empty or does not parse
        /// throws. With no row, every field except PrEdificio and PrNro goes back to its default,
        /// keeping the key so a following Graba inserts under it.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                PrEdificio = Dt.Rows[0]["PrEdificio"].ToString();
                PrNro = Dt.Rows[0]["PrNro"].ToString();
                // PrFecha and PrEscFecha are parsed from the column's text, so that text must be a
                // date the current culture accepts.
                PrFecha = Convert.ToDateTime(Dt.Rows[0]["PrFecha"].ToString());
                PrPrecio = Convert.ToDouble(Dt.Rows[0]["PrPrecio"].ToString());
                PrReserva = Convert.ToDouble(Dt.Rows[0]["PrReserva"].ToString());
                PrReservaP = Convert.ToInt64(Dt.Rows[0]["PrReservaP"].ToString());
                PrPie = Convert.ToDouble(Dt.Rows[0]["PrPie"].ToString());
                PrPieP = Convert.ToInt64(Dt.Rows[0]["PrPieP"].ToString());
                PrCvta = Convert.ToDouble(Dt.Rows[0]["PrCvta"].ToString());
                PrCvtaP = Convert.ToInt64(Dt.Rows[0]["PrCvtaP"].ToString());
                PrCuotas = Convert.ToDouble(Dt.Rows[0]["PrCuotas"].ToString());
                PrCuotasP = Convert.ToInt64(Dt.Rows[0]["PrCuotasP"].ToString());
                PrCuotaNro = Convert.ToInt32(Dt.Rows[0]["PrCuotaNro"].ToString());
                PrEscritura = Convert.ToDouble(Dt.Rows[0]["PrEscritura"].ToString());
                PrEscrituraP = Convert.ToInt64(Dt.Rows[0]["PrEscrituraP"].ToString());
                PrHipotecario = Convert.ToDouble(Dt.Rows[0]["PrHipotecario"].ToString());
                PrHipotecarioP = Convert.ToInt64(Dt.Rows[0]["PrHipotecarioP"].ToString());
                PrEstado = Convert.ToInt32(Dt.Rows[0]["PrEstado"].ToString());
                PrComprador = Convert.ToInt32(Dt.Rows[0]["PrComprador"].ToString());
                PrValorUf = Convert.ToDouble(Dt.Rows[0]["PrValorUf"].ToString());
                PrConIva = Convert.ToInt32(Dt.Rows[0]["PrConIva"].ToString());
                PrVendedor = Convert.ToInt32(Dt.Rows[0]["PrVendedor"].ToString());
                PrDescPorc = Convert.ToDouble(Dt.Rows[0]["PrDescPorc"].ToString());
                PrDescUf = Convert.ToDouble(Dt.Rows[0]["PrDescUf"].ToString());
                PrEscFecha = Convert.ToDateTime(Dt.Rows[0]["PrEscFecha"].ToString());
                PrEscNotaria = Dt.Rows[0]["PrEscNotaria"].ToString();
                PrEscBanco = Convert.ToInt32(Dt.Rows[0]["PrEscBanco"].ToString());
                PrEscRepertorio = Convert.ToInt32(Dt.Rows[0]["PrEscRepertorio"].ToString());
                PrEscFojas = Convert.ToInt32(Dt.Rows[0]["PrEscFojas"].ToString());
                PrEscNro = Convert.ToInt32(Dt.Rows[0]["PrEscNro"].ToString());
                PrEscAño = Convert.ToInt32(Dt.Rows[0]["PrEscAño"].ToString());

            }
            else
            {

                // Dates go back to 1900-01-01, matching the field initializers, so a fresh object
                // and an unfound promise hold the same values.
                PrFecha = new DateTime(1900, 01, 01);
                PrPrecio = 0;
                PrReserva = 0;
                PrReservaP = 0;
                PrPie = 0;
                PrPieP = 0;
                PrCvta = 0;
                PrCvtaP = 0;
                PrCuotas = 0;
                PrCuotasP = 0;
                PrCuotaNro = 0;
                PrEscritura = 0;
                PrEscrituraP = 0;
                PrHipotecario = 0;
                PrHipotecarioP = 0;
                PrEstado = 0;
                PrComprador = 0;
                PrValorUf = 0;
                PrConIva = 0;
                PrVendedor = 0;
                PrDescPorc = 0;
                PrDescUf = 0;
                PrEscFecha = new DateTime(1900, 01, 01);
                PrEscNotaria = "";
                PrEscBanco = 0;
                PrEscRepertorio = 0;
                PrEscFojas = 0;
                PrEscNro = 0;
                PrEscAño = 0;

            }

        }

        /// <summary>
        /// Lists every promise of the current building, ordered by promise number, stores the table
        /// in Dtt and returns it. PrNro plays no part in the filter, and the fields are not
        /// changed.
        /// </summary>
        public DataTable RecuperaTabla()
        {
            ClassBaseDatos clbd = new ClassBaseDatos();

            // The ORDER BY clause is carried inside the filter text, so the full statement reads
            // SELECT * FROM PromesasEnc where PrEdificio='...' ORDER BY PrNro.
            string CadenaSql = (" where " +
                        " PrEdificio='" + Escapa(PrEdificio) +
                        "' ORDER BY PrNro");

            DataTable Dd = clbd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + CadenaSql);

            Dtt = Dd;

            return Dd;
        }


        /// <summary>
        /// Counts rows with the current key. A match makes the next save an UPDATE filtered by that
        /// key; no match makes it an INSERT with an empty filter.
        /// </summary>
        string ExisteRegistro()
        {
            ClassBaseDatos clbd = new ClassBaseDatos();

            if (clbd.ExisteRegistro(("SELECT COUNT(*) FROM " + Tabla + DevuelveWere())))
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
        /// Doubles single quotes, so a'b becomes a''b inside a quoted literal; null becomes an
        /// empty string.
        /// </summary>
        string Escapa(string Valor)
        {
            return (Valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Key filter shared by ExisteRegistro, Recupera, the update path and Elimina, so all of
        /// them address the same row; both values are compared as quoted text.
        /// </summary>
        string DevuelveWere()
        {
            return " WHERE  PrEdificio='" + Escapa(PrEdificio) + "' and PrNro='" + Escapa(PrNro) + "'";

        }


        /// <summary>
        /// Deletes the row for the current building and promise, and returns false if
        /// ClassBaseDatos.EliminaRegistro reports failure. The filter names only this table.
        /// </summary>
        public bool Elimina()
        {
            bool Sw = true;

            // Graba and GrabaEscrit both call ExisteRegistro again, so this DELETE value does not
            // carry over into a later save.
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();

            ClassBaseDatos clbd = new ClassBaseDatos();

            if (!(clbd.EliminaRegistro(Tabla, Were)))
            {
                Sw = false;
            }

            return Sw;

        }

        /// <summary>
        /// Lists all 31 columns as name, value text and the code Subruti.CampoTipo returns for the
        /// .NET type name: System.String, System.DateTime, System.Double, System.Int64 or
        /// System.Int32. Values are formatted by ToString under the current culture, so dates and
        /// decimals are sent in that culture's format.
        /// </summary>
        string[,] ISqlStr(string Cual)
        {
            Subruti susr = new Subruti();

            // The declared size must equal the number of rows in the initializer or the code does
            // not compile, so adding a column means changing both.
            string[,] Sql = new string[31, 3] {
                  {"PrEdificio",PrEdificio.ToString(),
                   susr.CampoTipo(PrEdificio.GetType().ToString())},
                  {"PrNro",PrNro.ToString(),
                   susr.CampoTipo(PrNro.GetType().ToString())},
                  {"PrFecha",PrFecha.ToString(),
                 susr.CampoTipo(PrFecha.GetType().ToString())},
                  {"PrPrecio",PrPrecio.ToString(),
                  susr.CampoTipo(PrPrecio.GetType().ToString())},
                  {"PrReserva",PrReserva.ToString(),
                   susr.CampoTipo(PrReserva.GetType().ToString())},
                  {"PrReservaP",PrReservaP.ToString(),
                  susr.CampoTipo(PrReservaP.GetType().ToString())},
                  {"PrPie",PrPie.ToString(),
                   susr.CampoTipo(PrPie.GetType().ToString())},
                  {"PrPieP",PrPieP.ToString(),
                  susr.CampoTipo(PrPieP.GetType().ToString())},
                  {"PrCvta",PrCvta.ToString(),
                   susr.CampoTipo(PrCvta.GetType().ToString())},
                  {"PrCvtaP",PrCvtaP.ToString(),
                  susr.CampoTipo(PrCvtaP.GetType().ToString())},
                  {"PrCuotas",PrCuotas.ToString(),
                   susr.CampoTipo(PrCuotas.GetType().ToString())},
                  {"PrCuotasP",PrCuotasP.ToString(),
                  susr.CampoTipo(PrCuotasP.GetType().ToString())},
                  {"PrCuotaNro",PrCuotaNro.ToString(),
                  susr.CampoTipo(PrCuotaNro.GetType().ToString())},  
                  {"PrEscritura",PrEscritura.ToString(),
                   susr.CampoTipo(PrEscritura.GetType().ToString())},
                  {"PrEscrituraP",PrEscrituraP.ToString(),
                  susr.CampoTipo(PrEscrituraP.GetType().ToString())},
                  {"PrHipotecario",PrHipotecario.ToString(),
                  susr.CampoTipo(PrHipotecario.GetType().ToString())},
                  {"PrHipotecarioP",PrHipotecarioP.ToString(),
                  susr.CampoTipo(PrHipotecarioP.GetType().ToString())},
                  {"PrEstado",PrEstado.ToString(),
                  susr.CampoTipo(PrEstado.GetType().ToString())},
                  {"PrComprador",PrComprador.ToString(),
                  susr.CampoTipo(PrComprador.GetType().ToString())},
                  {"PrValorUf",PrValorUf.ToString(),
                  susr.CampoTipo(PrValorUf.GetType().ToString())},
                  {"PrConIva",PrConIva.ToString(),
                  susr.CampoTipo(PrConIva.GetType().ToString())},
                  {"PrVendedor",PrVendedor.ToString(),
                  susr.CampoTipo(PrVendedor.GetType().ToString())},  
                  {"PrDescPorc",PrDescPorc.ToString(),
                  susr.CampoTipo(PrDescPorc.GetType().ToString())},
                  {"PrDescUf",PrDescUf.ToString(),
                  susr.CampoTipo(PrDescUf.GetType().ToString())},
                  {"PrEscFecha",PrEscFecha.ToString(),
                  susr.CampoTipo(PrEscFecha.GetType().ToString())},
                  {"PrEscNotaria",PrEscNotaria.ToString(),
                  susr.CampoTipo(PrEscNotaria.GetType().ToString())},
                  {"PrEscBanco",PrEscBanco.ToString(),
                  susr.CampoTipo(PrEscBanco.GetType().ToString())},
                  {"PrEscRepertorio",PrEscRepertorio.ToString(),
                  susr.CampoTipo(PrEscRepertorio.GetType().ToString())},
                  {"PrEscFojas",PrEscFojas.ToString(),
                  susr.CampoTipo(PrEscFojas.GetType().ToString())},
                  {"PrEscNro",PrEscNro.ToString(),
                  susr.CampoTipo(PrEscNro.GetType().ToString())},
                  {"PrEscAño",PrEscAño.ToString(),
                  susr.CampoTipo(PrEscAño.GetType().ToString())},
                };

            return Sql;
        }

        /// <summary>
        /// Same layout as ISqlStr but limited to the key and the seven PrEsc columns, so an update
        /// through GrabaEscrit passes no other column to SqlGraba.
        /// </summary>
        string[,] ISqlEscrit(string Cual)
        {
            Subruti susr = new Subruti();

            string[,] Sql = new string[9, 3] {
                  {"PrEdificio",PrEdificio.ToString(),
                   susr.CampoTipo(PrEdificio.GetType().ToString())},
                  {"PrNro",PrNro.ToString(),
                   susr.CampoTipo(PrNro.GetType().ToString())},
                  {"PrEscFecha",PrEscFecha.ToString(),
                  susr.CampoTipo(PrEscFecha.GetType().ToString())},
                  {"PrEscNotaria",PrEscNotaria.ToString(),
                  susr.CampoTipo(PrEscNotaria.GetType().ToString())},
                  {"PrEscBanco",PrEscBanco.ToString(),
                  susr.CampoTipo(PrEscBanco.GetType().ToString())},
                  {"PrEscRepertorio",PrEscRepertorio.ToString(),
                  susr.CampoTipo(PrEscRepertorio.GetType().ToString())},
                  {"PrEscFojas",PrEscFojas.ToString(),
                  susr.CampoTipo(PrEscFojas.GetType().ToString())},
                  {"PrEscNro",PrEscNro.ToString(),
                  susr.CampoTipo(PrEscNro.GetType().ToString())},
                  {"PrEscAño",PrEscAño.ToString(),
                  susr.CampoTipo(PrEscAño.GetType().ToString())},
                };

            return Sql;
        }



    }
}
