/*
 * Records whether a module's period is closed for a company, stored in the Cierre table. The
 * constructor creates that table when it is missing and loads the module list used to map names
 * and codes. Werep builds the company/year/month/module filter and stores it in Were. Graba calls
 * ExisteRegistro, which inserts a row marked closed when none matches, then issues an UPDATE with
 * the stored filter. Abierto reads CieEstado for a given period, returns its opposite, and
 * restores the instance's period fields afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
namespace Departamentos
{
    class ClassCierre
    {
        #region "VARIABLES"
        /// <summary>
        /// ISqlStr writes these fields and Werep filters on them. CieEstado true means closed,
        /// since Abierto returns its negation.
        /// </summary>
        private int CieEmpresa = 0;
        public int CieEmpresa_ { get { return CieEmpresa; } set { CieEmpresa = value; } }
        private int CieCliente = 0;
        public int CieCliente_ { get { return CieCliente; } set { CieCliente = value; } }
        private int CieModulo = 0;
        public int CieModulo_ { get { return CieModulo; } set { CieModulo = value; } }
        private int CieMes = 0;
        public int CieMes_ { get { return CieMes; } set { CieMes = value; } }
        private int CieAño = 0;
        public int CieAño_ { get { return CieAño; } set { CieAño = value; } }
        private bool CieEstado = true;
        public bool CieEstado_ { get { return CieEstado; } set { CieEstado = value; } }
        private bool CieEsAnual = false;
        public bool CieEsAnual_ { get { return CieEsAnual; } set { CieEsAnual = value; } }
        /// <summary>
        /// Every Werep call overwrites this, and Graba and CreaRegistro reuse it, so ExisteRegistro
        /// must run before either of them.
        /// </summary>
        private string Were;
        private string Tabla = "Cierre";
        #endregion
        #region "PROPIEDADES"
        private DataTable DtModulos;
        #endregion
        //CONSTRUCTOR
        public ClassCierre()
        {
            // Both steps query the database each time an instance is built.
            ValidaTabla();
            DtModulos = Modulos();
        }

        private void ValidaTabla()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            DataTable Tr = Cbd.TablasBaseDatos(true);
            // Looks for Cierre in the list from TablasBaseDatos. If it is absent, the create
            // script from DevuelveStringTabla runs through Graba.
            if (!Cbd.SiExisteTabla(Tablas.Cierre.ToString(), Tr))
            {
                StringBuilder Sb = new StringBuilder();
                Sb.Append(Cbd.DevuelveStringTabla(Tablas.Cierre.ToString(), true, false));
                Cbd.Graba(Sb.ToString());
            }
        }

        /// <summary>
        /// Devuelve el filtro where por empresa, año, mes y modulo
        /// </summary>
        /// <param name="TodosLosModulos">Indica que no se filtra por modulo</param>
        /// <param name="TodoElAño">Indica que si lo que se hara abarca todo un año</param>
        /// <param name="Modulo">Codigo del modulo</param>
        private string Werep(bool TodosLosModulos, bool TodoElAño, int Modulo)
        {
            // A module code missing from DtModulos counts as monthly. The Modulo argument only
            // decides annual status; the module condition below uses the CieModulo field.
            DataRow[] Fila = DtModulos.Select("COD=" + Modulo);
            // The computed flag also overwrites CieEsAnual, so the next ISqlStr writes it.
            bool EsAnual = false;
            if (Fila.Length > 0)
                EsAnual = AnualModulos(Fila[0]["DES"].ToString().Trim());
            //consideramos la bandera nuevamente
            CieEsAnual = EsAnual;
            StringBuilder Sb = new StringBuilder(" where CieEmpresa=" + CieEmpresa);
            Sb.Append(" and CieAño=" + CieAño);
            if (!TodoElAño || !EsAnual)
            {
                Sb.Append(" and CieMes=" + CieMes);                
            }
            if (!TodosLosModulos)
            {
                Sb.Append(" and CieModulo=" + CieModulo);                
            }
            Were = Sb.ToString();
            return Were;
        }

        /// <summary>
        /// Graba el cierre cerrando o abriendo el mes
        /// </summary>
        /// <returns></returns>
        public bool Graba()
        {
            bool Grabado = true;
            Subruti Sbd = new Subruti();
            // ExisteRegistro builds Were and inserts a row when none exists, so the UPDATE that
            // follows has a row to target and writes the instance's real CieEstado.
            ExisteRegistro();
            ClassBaseDatos Cbd = new ClassBaseDatos();
            Grabado = Cbd.Graba(Sbd.SqlGraba(Tabla, ISqlStr(), TipoGrabacion.UPDATE.ToString(), Were,true));
            return Grabado;
        }
        /// <summary>
        /// Esto ocurre la primera vez que se cierra un modulo en el mes, crea el registro
        /// </summary>
        private void CreaRegistro()
        {
            Subruti Sbd = new Subruti();
            ClassBaseDatos Cbd = new ClassBaseDatos();
            string[,] Arreglo = ISqlStr();
            for(Int32 i=0;i<Arreglo.GetLength(0);i++)
            {
                if (Arreglo[i, 0] == "CieEstado")
                {
                    // A new row is inserted as closed whatever CieEstado holds. Graba's UPDATE
                    // right after then writes the actual state.
                    Arreglo[i, 1] = "True";
                    break;
                }
            }
            Cbd.Graba(Sbd.SqlGraba(Tabla, Arreglo, TipoGrabacion.INSERT.ToString(), Were,true));
        }

        public DataTable Modulos()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // Modules come from TbVir.Modulos; Werep and Modulo read its COD and DES columns.
            DataTable Dt = Cbd.TablaCombo(TbVir.Modulos.ToString(), "");
            return Dt;
        }
        /// <summary>
        /// Pregunta en tabla cierre si existe el registro ya sea por CieEmpresa, CieMes, CieModulo
        /// </summary>
        /// <returns></returns>
        private string ExisteRegistro()
        {
            ClassBaseDatos Cbd = new ClassBaseDatos();
            // Werep(false,false,...) makes the check cover a single month and module. The method
            // returns UPDATE whether or not it created a row.
            if (!Cbd.ExisteRegistro("SELECT COUNT(CieEmpresa) FROM " + Tabla + Werep(false,false,CieModulo)))
            {
                CreaRegistro();
            }
            return TipoGrabacion.UPDATE.ToString();
        }
        /// <summary>
        /// Devuelve si el modulo antes indicado es anual o mensual
        /// </summary>
        /// <param name="Modulo"></param>
        /// <returns></returns>
        public bool AnualModulos(string Modulo)
        {
            bool Retorna = false;
            Dictionary<string, bool> Op = new Dictionary<string, bool>();
            // Only "Fut,Rap,Rai" and "14 Ter" are annual. Names must match exactly, and unknown
            // names count as monthly.
            Op.Add("Compras", false); Op.Add("Ventas", false);Op.Add("Honorarios", false);Op.Add("Sueldos", false);
            Op.Add("Contabilidad", false); Op.Add("Activo Fijo", false);Op.Add("Fut,Rap,Rai", true);Op.Add("14 Ter", true);
            foreach (KeyValuePair<string, bool> Arreglo in Op)
            {
                if (Arreglo.Key == Modulo)
                {
                    Retorna = Arreglo.Value;
                    break;
                }
            }
            return Retorna;
        }

        /// <summary>
        /// Buscar el codigo del modulo segun texto
        /// </summary>
        /// <param name="ModuloTexto"></param>
        /// <returns></returns>
        public int Modulo(string ModuloTexto)
        {
            int Retorna = 0;
            // Returns 0 when no DES matches the text or the matching COD is not numeric.
            for (int i = 0; i < DtModulos.Rows.Count; i++)
            {
                if (DtModulos.Rows[i]["DES"].ToString().Trim() == ModuloTexto)
                {
                    int.TryParse(DtModulos.Rows[i]["COD"].ToString(), out Retorna);
                    break;
                }
            }
            return Retorna;
        }

        /// <summary>
        /// Devuelve arreglo de sql
        /// </summary>
        /// <returns></returns>
        private string[,] ISqlStr()
        {
            string[,] Arreglo = new string[,] { };
            Subruti Sub = new Subruti();
            // Booleans go out as "True"/"False" text, and CieEsAnual carries the value set by the
            // last Werep call.
            Arreglo = new string[,] 
            { 
                {"CieEmpresa",CieEmpresa.ToString(),Sub.CampoTipo(CieEmpresa.GetType().ToString())},
                {"CieCliente",CieCliente.ToString(),Sub.CampoTipo(CieCliente.GetType().ToString())},
                {"CieModulo",CieModulo.ToString(),Sub.CampoTipo(CieModulo.GetType().ToString())},
                {"CieMes",CieMes.ToString(),Sub.CampoTipo(CieMes.GetType().ToString())},
                {"CieAño",CieAño.ToString(),Sub.CampoTipo(CieAño.GetType().ToString())},
                {"CieEstado",CieEstado.ToString(),Sub.CampoTipo(CieEstado.GetType().ToString())},
                {"CieEsAnual",CieEsAnual.ToString(),Sub.CampoTipo(CieEsAnual.GetType().ToString())}               
            };
            return Arreglo;
        }
        /// <summary>
        /// Devuelve si un mes en un año esta abierto o cerrado
        /// </summary>
        /// <param name="año"></param>
        /// <param name="mes"></param>
        /// <param name="modulo"></param>
        /// <returns></returns>
        public bool Abierto(Int32 año,Int32 mes,int modulo)
        {
            bool Retorna = true;
            // The period fields are saved because Werep reads them, and restored at the end. Were
            // and CieEsAnual still keep the values from this query.
            int[] ValoresAguardar = new int[]{CieAño,CieMes,CieModulo};
            CieAño = año;CieMes = mes;CieModulo = modulo;
            StringBuilder Sb = new StringBuilder("select CieEstado from " + Tabla);
            Sb.Append(Werep(false, false, modulo));
            ClassBaseDatos Cbd = new ClassBaseDatos();
            DataTable Dt = Cbd.TablaConFiltro(Tabla, Sb.ToString());
            if (Dt.Rows.Count > 0)
            {
                bool.TryParse(Dt.Rows[0]["CieEstado"].ToString(), out Retorna);
                // Example: a stored "True" returns false (closed). No row, or text that does not
                // parse, returns true, so a period never closed counts as open.
                Retorna = !Retorna;
            }
            CieAño = ValoresAguardar[0];
            CieMes = ValoresAguardar[1];
            CieModulo = ValoresAguardar[2];
            return Retorna;
        }
    }
}
