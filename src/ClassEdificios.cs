/*
 * Keeps one row of the Edificios table in fields and moves it to and from the database, keyed by
 * EdCodigo alone. DevuelveWere turns the current code into a quoted WHERE clause that Graba,
 * Elimina and Recupera share, so the code must be set before any of them runs. Graba first calls
 * ExisteRegistro, which leaves InsUpd and Were ready for the insert-or-update statement that
 * SqlGraba builds. Recupera fills the fields from the first matching row through LlenaClase, and
 * RecuperaTabla lists every building.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace Departamentos
{
    /// <summary>
    /// Every string field starts as an empty string and both integers start at 0, so a fresh object
    /// saves a row with an empty code.
    /// </summary>
    class ClassEdificios
    {
        string Tabla = "Edificios";
        string EdCodigo = "";
        string EdNombre = "";
        string EdCalle = "";
        string EdNumero = "";
        string EdComuna = "";
        string EdCiudad = "";
        string EdRegion = "";
        string EdInmobiliaria = "";
        string EdContructora = "";
        int EdPisos;
        int EdAscensores;
        /// <summary>
        /// Set by ExisteRegistro inside Graba, or by Elimina, immediately before use.
        /// </summary>
        string InsUpd;
        string Were;
        /// <summary>
        /// Dtu holds the last Recupera result, and Dtt holds the last full listing from
        /// RecuperaTabla.
        /// </summary>
        DataTable Dtu;
        DataTable Dtt;

        public string EdCodigo_
        {
            get { return EdCodigo; }
            set { EdCodigo = value; }
        }
        public string EdNombre_
        {
            get { return EdNombre; }
            set { EdNombre = value; }
        }
        public string EdCalle_
        {
            get { return EdCalle; }
            set { EdCalle = value; }
        }
        public string EdNumero_
        {
            get { return EdNumero; }
            set { EdNumero = value; }
        }
        public string EdComuna_
        {
            get { return EdComuna; }
            set { EdComuna = value; }
        }
        public string EdCiudad_
        {
            get { return EdCiudad; }
            set { EdCiudad = value; }
        }
        public string EdRegion_
        {
            get { return EdRegion; }
            set { EdRegion = value; }
        }
        public string EdInmobiliaria_
        {
            get { return EdInmobiliaria; }
            set { EdInmobiliaria = value; }
        }
        public string EdContructora_
        {
            get { return EdContructora; }
            set { EdContructora = value; }
        }
        public int EdPisos_
        {
            get { return EdPisos; }
            set { EdPisos = value; }
        }
        public int EdAscensores_
        {
            get { return EdAscensores; }
            set { EdAscensores = value; }
        }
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

        /// <summary>
        /// Counts the rows with the current code. A match selects UPDATE with that clause; no match
        /// selects INSERT with an empty clause.
        /// </summary>
        private string ExisteRegistro()
        {
            ClassBaseDatos Obj = new ClassBaseDatos();
            if (Obj.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere()))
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
        private string DevuelveWere()
        {
            // Single quotes in the code are doubled, so A'1 is sent as A''1. A null code leaves
            // the quotes empty.
            return " WHERE  EdCodigo='" + (EdCodigo == null ? null : EdCodigo.Replace("'", "''")) + "'";

        }

        /// <summary>
        /// Deletes the row with the current code, and the result of EliminaRegistro becomes the
        /// return value.
        /// </summary>
        public bool Elimina()
        {
            bool Devuelve = true;
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();

            ClassBaseDatos Obj = new ClassBaseDatos();
            if (!Obj.EliminaRegistro(Tabla, Were))
            { Devuelve = false; }
            return Devuelve;
        }
        private string[,] ISqlStr(string Cual)
        {
            Subruti Graba = new Subruti();


            // Eleven rows, one per column. ToString is called on each string field; they start
            // empty.
            string[,] Mat = new string[11, 3];

            Mat[0, 0] = "EdCodigo"; Mat[0, 1] = EdCodigo.ToString(); Mat[0, 2] = Graba.CampoTipo(EdCodigo.GetType().ToString());
            Mat[1, 0] = "EdNombre"; Mat[1, 1] = EdNombre.ToString(); Mat[1, 2] = Graba.CampoTipo(EdNombre.GetType().ToString());
            Mat[2, 0] = "EdCalle"; Mat[2, 1] = EdCalle.ToString(); Mat[2, 2] = Graba.CampoTipo(EdCalle.GetType().ToString());
            Mat[3, 0] = "EdNumero"; Mat[3, 1] = EdNumero.ToString(); Mat[3, 2] = Graba.CampoTipo(EdNumero.GetType().ToString());
            Mat[4, 0] = "EdComuna"; Mat[4, 1] = EdComuna.ToString(); Mat[4, 2] = Graba.CampoTipo(EdComuna.GetType().ToString());
            Mat[5, 0] = "EdCiudad"; Mat[5, 1] = EdCiudad.ToString(); Mat[5, 2] = Graba.CampoTipo(EdCiudad.GetType().ToString());
            Mat[6, 0] = "EdRegion"; Mat[6, 1] = EdRegion.ToString(); Mat[6, 2] = Graba.CampoTipo(EdRegion.GetType().ToString());
            Mat[7, 0] = "EdInmobiliaria"; Mat[7, 1] = EdInmobiliaria.ToString(); Mat[7, 2] = Graba.CampoTipo(EdInmobiliaria.GetType().ToString());
            Mat[8, 0] = "EdContructora"; Mat[8, 1] = EdContructora.ToString(); Mat[8, 2] = Graba.CampoTipo(EdContructora.GetType().ToString());
            Mat[9, 0] = "EdPisos"; Mat[9, 1] = EdPisos.ToString(); Mat[9, 2] = Graba.CampoTipo(EdPisos.GetType().ToString());
            Mat[10, 0] = "EdAscensores"; Mat[10, 1] = EdAscensores.ToString(); Mat[10, 2] = Graba.CampoTipo(EdAscensores.GetType().ToString());
            return Mat;
        }
        /// <summary>
        /// Saves the current fields. A code not found in the table is inserted; for an existing
        /// code, all eleven columns are rewritten, the code included.
        /// </summary>
        public bool Graba()
        {
            bool Devuelve = true;
            Subruti Graba = new Subruti();
            string sql;
            ExisteRegistro();
            ClassBaseDatos Obj = new ClassBaseDatos();
            sql = Graba.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true);
            Devuelve = Obj.Graba(sql);

            return Devuelve;
        }
        public void Recupera()
        {
            // A blank or whitespace-only code skips the query and leaves the fields and Dtu as
            // they were. A null code, which EdCodigo_ can set, throws at ToString.
            if (EdCodigo.ToString().Trim().Length>0)
            {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            DataTable Dt = ClaseBD.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + DevuelveWere() + " ORDER BY EdCodigo");
            Dtu = Dt;
            LlenaClase(Dt);

            }
        }
           
        /// <summary>
        /// Copies the first row into the fields, or resets them all, code included, when the table
        /// is empty. EdPisos and EdAscensores are converted from their text, so an empty value
        /// makes Convert.ToInt32 throw.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                EdCodigo = Dt.Rows[0]["EdCodigo"].ToString();
                EdNombre = Dt.Rows[0]["EdNombre"].ToString();
                EdCalle = Dt.Rows[0]["EdCalle"].ToString();
                EdNumero = Dt.Rows[0]["EdNumero"].ToString();
                EdComuna = Dt.Rows[0]["EdComuna"].ToString();
                EdCiudad = Dt.Rows[0]["EdCiudad"].ToString();
                EdRegion = Dt.Rows[0]["EdRegion"].ToString();
                EdInmobiliaria = Dt.Rows[0]["EdInmobiliaria"].ToString();
                EdContructora = Dt.Rows[0]["EdContructora"].ToString();
                EdPisos = Convert.ToInt32(Dt.Rows[0]["EdPisos"].ToString());
                EdAscensores = Convert.ToInt32(Dt.Rows[0]["EdAscensores"].ToString());
            }
            else
            {
                EdCodigo = "";
                EdNombre = "";
                EdCalle = "";
                EdNumero = "";
                EdComuna = "";
                EdCiudad = "";
                EdRegion = "";
                EdInmobiliaria = "";
                EdContructora = "";
                EdPisos = 0;
                EdAscensores = 0;
            }
        }

        /// <summary>
        /// Lists every building ordered by code and also keeps the result in Dtt.
        /// </summary>
        public DataTable RecuperaTabla()
        {
            ClassBaseDatos ClaseBD = new ClassBaseDatos();
            string filtra = " ORDER BY EdCodigo";
            DataTable Dt = ClaseBD.TablaConFiltro(Tabla, "SELECT * FROM " + Tabla + filtra);
            Dtt = Dt;
            return Dt;

        }

    }
}
