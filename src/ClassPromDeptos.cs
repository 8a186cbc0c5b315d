/*
 * Reads and writes the unit rows of a sale in the PromDptos table, each keyed by building, promise
 * number, type and unit number. Callers set PrEdificio and PrNro, then Recupera loads that
 * promise's rows into Dtu, which TotVenta sums and GrabaVenta saves back one row at a time. Each
 * save goes through Graba, where ExisteRegistro first sets the shared InsUpd and Were fields that
 * choose insert or update. DevuelveWere builds every filter from the field values at call time.
 * Elimina removes the single row those fields identify.
 */
using System;


using System.Linq;

using System.Text;

using System.Data;



namespace Departamentos
{
    class ClassPromDeptos
    {

        /// <summary>
        /// The member names are turned into text with ToString and matched against the case labels
        /// in DevuelveWere, so renaming a member changes which filter gets built.
        /// </summary>
        enum wr { Edificio, promesa, uno };

        /// <summary>
        /// Table name used in every statement this class builds.
        /// </summary>
        string Tabla = "PromDptos";

        string PrNro;
        string PrEdificio;
        int PrTipo;
        string PrNroDp;
        double PrPrecio;
        Int32 PrComprador;

        /// <summary>
        /// Set by ExisteRegistro or Elimina and read right afterwards; InsUpd holds the text of a
        /// TipoGrabacion value and Were the matching filter, so both must be refreshed before each
        /// save.
        /// </summary>
        string InsUpd;
        string Were;
        /// <summary>
        /// Rows of the current promise, loaded by Recupera or set by the caller; GrabaVenta and
        /// TotVenta walk it.
        /// </summary>
        DataTable Dtu;
        DataTable Dtt;


        public string PrNro_ { get { return PrNro; } set { PrNro = value; } }
        public string PrEdificio_ { get { return PrEdificio; } set { PrEdificio = value; } }
        public int PrTipo_ { get { return PrTipo; } set { PrTipo = value; } }
        public string PrNroDp_ { get { return PrNroDp; } set { PrNroDp = value; } }
        public double PrPrecio_ { get { return PrPrecio; } set { PrPrecio = value; } }
        public Int32 PrComprador_ { get { return PrComprador; } set { PrComprador = value; } }

        public DataTable Dtu_ { get { return Dtu; } set { Dtu = value; } }

        public DataTable Dtt_ { get { return Dtt; } set { Dtt = value; } }

        /// <summary>
        /// Copies each row's type, unit and price into the fields and calls Graba, while building,
        /// promise and buyer keep the values set beforehand, so every row goes under one promise.
        /// The first failed save stops the loop and returns false, and rows already saved stay
        /// saved; an empty Dtu returns true without touching the database.
        /// </summary>
        public bool GrabaVenta()
        {
            bool Sw = true;

            for (int i = 0; i < Dtu.Rows.Count; i++)
            {
                if (Sw)
                {
                    // Values are parsed from their text, so a price such as 1250.5 must be in a
                    // form the current culture accepts.
                    PrTipo = Convert.ToInt32(Dtu.Rows[i]["PrTipo"].ToString());
                    PrNroDp = Dtu.Rows[i]["PrNroDp"].ToString();
                    PrPrecio = Convert.ToDouble(Dtu.Rows[i]["PrPrecio"].ToString());

                    Sw = Graba();

                }
                else
                {
                    break;
                }
            }
            
            return Sw;
        }

        /// <summary>
        /// Decides between insert and update by looking for an existing row with the same building,
        /// promise, type and unit, so saving twice updates rather than duplicates.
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

        public void Recupera()
        {
            ClassBaseDatos clbd = new ClassBaseDatos();
            
            // Loads every unit of the current building and promise, ordered by type, into Dtu
            // without copying any row into the fields.
            DataTable Dt = clbd.TablaConFiltro(Tabla,"SELECT * FROM " + Tabla + DevuelveWere(ClassPromDeptos.wr.promesa.ToString()) + " ORDER BY PrTipo");

            Dtu = Dt;
        }

        public DataTable RecuperaEdif()
        {
            ClassBaseDatos clbd = new ClassBaseDatos();
            // Returns the units of every promise in the building, ordered by type, and leaves Dtu
            // unchanged.
            return clbd.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere(ClassPromDeptos.wr.Edificio.ToString()) + " ORDER BY PrTipo");
        }

        /// <summary>
        /// Copies only the first row into the fields; an empty table resets them to blanks and
        /// zeros. A numeric column whose text does not parse, such as an empty value, throws
        /// FormatException.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                PrNro = Dt.Rows[0]["PrNro"].ToString();
                PrEdificio = Dt.Rows[0]["PrEdificio"].ToString();
                PrTipo = Convert.ToInt32(Dt.Rows[0]["PrTipo"].ToString());
                PrNroDp = Dt.Rows[0]["PrNroDp"].ToString();
                PrPrecio = Convert.ToDouble(Dt.Rows[0]["PrPrecio"].ToString());
                PrComprador = Convert.ToInt32(Dt.Rows[0]["PrComprador"].ToString());
            }
            else
            {
                PrNro = "";
                PrEdificio = "";
                PrTipo = 0;
                PrNroDp = "";
                PrPrecio = 0;
                PrComprador = 0;
            }

        }

        /// <summary>
        /// Sets InsUpd and Were as a side effect, and Graba reads them right after; an update keeps
        /// the full key (building, promise, type, unit) as its filter, an insert has none.
        /// </summary>
        string ExisteRegistro()
        {
            ClassBaseDatos clbd = new ClassBaseDatos();

            if (clbd.ExisteRegistro(("SELECT COUNT(*) FROM " + Tabla + DevuelveWere(ClassPromDeptos.wr.uno.ToString()))))
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = DevuelveWere(ClassPromDeptos.wr.uno.ToString());

            }
            else
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }

            return InsUpd;
        }

        /// <summary>
        /// Doubles each single quote, so a'b is written as a''b inside the quoted SQL literal; null
        /// becomes an empty string.
        /// </summary>
        string Escapa(string Valor)
        {
            return (Valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Cual is the text of a wr member: promesa filters by building and promise, Edificio by
        /// building alone, and uno by the full key.
        /// </summary>
        string DevuelveWere(string Cual)
        {
            StringBuilder Sql = new StringBuilder(" where ");

            switch (Cual)
            {

                case "promesa":
                    Sql.Append("PrEdificio='" + Escapa(PrEdificio) + "' and PrNro='" + Escapa(PrNro) + "'");
                    break;

                case "Edificio":
                    Sql.Append("PrEdificio='" + Escapa(PrEdificio) + "'");
                    break;

                case "uno":
                    // PrTipo is numeric and goes in unquoted; PrNroDp keeps its leading spaces, as
                    // ISqlStr saves it, and loses the trailing padding of a CHAR column.
                    Sql.Append("PrEdificio='" + Escapa(PrEdificio) + "' and PrNro='" + Escapa(PrNro) + "' and PrTipo=" +
                            PrTipo);
                    Sql.Append(" and PrNroDp='" + Escapa(PrNroDp.TrimEnd()) + "'");
                    break;
            }

            return Sql.ToString();
        }


        /// <summary>
        /// Deletes the single unit row identified by building, promise, type and unit.
        /// </summary>
        public bool Elimina()
        {
            bool Sw = true;

            // Elimina sets the same shared fields as a save; the next Graba still calls
            // ExisteRegistro, which resets them.
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere(ClassPromDeptos.wr.uno.ToString());

            ClassBaseDatos clbd = new ClassBaseDatos();

            if (!(clbd.EliminaRegistro(Tabla, Were)))
            {
                Sw = false;
            }

            return Sw;

        }

        /// <summary>
        /// Builds one row per column holding its name, its value as text and the code
        /// Subruti.CampoTipo returns for the .NET type name, such as System.Double for PrPrecio.
        /// The string fields must not be null, since ToString is called on them.
        /// </summary>
        string[,] ISqlStr(string Cual)
        {
            Subruti susr = new Subruti();

            string[,] Sql = new string[6, 3] {
                  {"PrNro",PrNro.ToString(),
                   susr.CampoTipo(PrNro.GetType().ToString())},
                   {"PrEdificio", PrEdificio.ToString(),
                   susr.CampoTipo(PrEdificio.GetType().ToString())},
                  {"PrTipo",PrTipo.ToString(),
                 susr.CampoTipo(PrTipo.GetType().ToString())},
                  {"PrNroDp",PrNroDp.ToString(),
                  susr.CampoTipo(PrNroDp.GetType().ToString())},
                  {"PrPrecio",PrPrecio.ToString(),
                   susr.CampoTipo(PrPrecio.GetType().ToString())},
                  {"PrComprador",PrComprador.ToString(),
                  susr.CampoTipo(PrComprador.GetType().ToString())}
                               };

            return Sql;
        }


        /// <summary>
        /// Sums PrPrecio over the rows in Dtu, so prices 1000 and 250.5 give 1250.5; a null Dtu
        /// gives 0.
        /// </summary>
        public double TotVenta()
        {
            double Ret = 0;
            if (Dtu != null)
            {
                for (int i = 0; i < Dtu.Rows.Count; i++)
                {
                    Ret += Convert.ToDouble(Dtu.Rows[i]["PrPrecio"].ToString());
                }
            }
            return Ret;
        }




    }
}
