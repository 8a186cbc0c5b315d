/*
 * Holds one Sucursal row and works the same way as ClassClientes. The difference is a two-part
 * key: SucRut is written bare and SucCodigo is quoted. SucRut and SucCodigo must be set before
 * Recupera or Graba, and RecuperaDt needs only SucRut. Graba calls ExisteRegistro first, which
 * sets the shared InsUpd and Were that SqlGraba then uses to choose between insert and update.
 */
using System;
using System.Data;

namespace Departamentos
{
    /// <summary>
    /// One branch of a client, table Sucursal, keyed by SucRut plus SucCodigo.
    /// </summary>
    class ClassSucursal
    {
        private int SucRut;
        /// <summary>
        /// Part of the key and a string, so DevuelveWere quotes it and doubles any apostrophe in
        /// it.
        /// </summary>
        private string SucCodigo = "";
        private string SucNombre = "";
        private string SucCalle = "";
        private string SucNumero = "";
        private string SucOficina = "";
        private string SucComunaCodigo = "";
        private string SucComunaNombre = "";
        private string SucCiudadCodigo = "";
        private string SucCiudadNombre = "";
        private string SucEncargadoCompra = "";
        private string SucEncargadoCTelefono = "";
        private string SucEncargadoCCelular = "";
        private string SucEncargadoCCorreo = "";
        /// <summary>
        /// Written only by ExisteRegistro: the SucRut plus SucCodigo filter for an update, empty
        /// for an insert.
        /// </summary>
        private string Were = "";
        private string InsUpd;
        /// <summary>
        /// Replaced on each Recupera call and holds at most the rows matching both key parts.
        /// </summary>
        private DataTable SucDt = new DataTable();
        private DataTable SucDtTodos = new DataTable();

        public int S_SucRut
        {
            get { return SucRut; }
            set { SucRut = value; }
        }
        public string S_SucCodigo
        {
            get { return SucCodigo; }
            set { SucCodigo = value; }
        }
        public string S_SucNombre
        {
            get { return SucNombre; }
            set { SucNombre = value; }
        }
        public string S_SucCalle
        {
            get { return SucCalle; }
            set { SucCalle = value; }
        }
        public string S_SucNumero
        {
            get { return SucNumero; }
            set { SucNumero = value; }
        }
        public string S_SucOficina
        {
            get { return SucOficina; }
            set { SucOficina = value; }
        }
        public string S_SucComunaCodigo
        {
            get { return SucComunaCodigo; }
            set { SucComunaCodigo = value; }
        }
        public string S_SucComunaNombre
        {
            get { return SucComunaNombre; }
            set { SucComunaNombre = value; }
        }
        public string S_SucCiudadCodigo
        {
            get { return SucCiudadCodigo; }
            set { SucCiudadCodigo = value; }
        }
        public string S_SucCiudadNombre
        {
            get { return SucCiudadNombre; }
            set { SucCiudadNombre = value; }
        }
        public string S_SucEncargadoCompra
        {
            get { return SucEncargadoCompra; }
            set { SucEncargadoCompra = value; }
        }
        public string S_SucEncargadoCTelefono
        {
            get { return SucEncargadoCTelefono; }
            set { SucEncargadoCTelefono = value; }
        }
        public string S_SucEncargadoCCelular
        {
            get { return SucEncargadoCCelular; }
            set { SucEncargadoCCelular = value; }
        }
        public string S_SucEncargadoCCorreo
        {
            get { return SucEncargadoCCorreo; }
            set { SucEncargadoCCorreo = value; }
        }
        public DataTable S_SucDt
        {
            get { return SucDt; }
        }
        public DataTable S_SucDtTodos
        {
            get { return SucDtTodos; }
        }

        /// <summary>
        /// Loads the branch SucRut + SucCodigo into S_SucDt.
        /// </summary>
        public void Recupera()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // For SucRut 5 and SucCodigo "01" the query ends " WHERE SucRut=5 AND SucCodigo='01'".
            SucDt = cbd.TablaConFiltro("Sucursal", "SELECT * FROM Sucursal" + DevuelveWere());
        }
        /// <summary>
        /// Every branch of SucRut, kept in S_SucDtTodos.
        /// </summary>
        public DataTable RecuperaDt()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // Filters on SucRut alone and sorts by SucCodigo as text, so "10" comes before "2".
            // The table is stored and also returned.
            SucDtTodos = cbd.TablaConFiltro("Sucursal", "SELECT * FROM Sucursal WHERE SucRut=" + SucRut.ToString() + " ORDER BY SucCodigo");
            return SucDtTodos;
        }
        public bool Graba()
        {
            // Must run before SqlGraba, because it sets the InsUpd and Were passed on the next
            // lines. Its return value is not used.
            ExisteRegistro();
            Subruti subr = new Subruti();
            ClassBaseDatos cbd = new ClassBaseDatos();
            return cbd.Graba(subr.SqlGraba("Sucursal", ISqlStr(), InsUpd, Were, true));
        }
        private string DevuelveWere()
        {
            // Doubling the apostrophe keeps the literal closed: a code O'H becomes 'O''H'.
            return " WHERE SucRut=" + SucRut.ToString() + " AND SucCodigo='" + SucCodigo.Replace("'", "''") + "'";
        }
        private string ExisteRegistro()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // The existence check uses the same two-part filter as the load and the update, so all
            // three always address the same row.
            if (cbd.ExisteRegistro("SELECT COUNT(*) FROM Sucursal" + DevuelveWere()))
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
        private string[,] ISqlStr()
        {
            Subruti subr = new Subruti();
            // Fourteen rows, one per saved column, each holding name, text value and CampoTipo
            // type. Both key parts are included, so an update rewrites them with the values its
            // filter already uses.
            string[,] Campos = new string[14, 3];
            Campos[0, 0] = "SucRut"; Campos[0, 1] = SucRut.ToString(); Campos[0, 2] = subr.CampoTipo(SucRut.GetType().ToString());
            // Like every string here it is read with ToString, so none of the string properties
            // may be null when Graba runs.
            Campos[1, 0] = "SucCodigo"; Campos[1, 1] = SucCodigo.ToString(); Campos[1, 2] = subr.CampoTipo(SucCodigo.GetType().ToString());
            Campos[2, 0] = "SucNombre"; Campos[2, 1] = SucNombre.ToString(); Campos[2, 2] = subr.CampoTipo(SucNombre.GetType().ToString());
            Campos[3, 0] = "SucCalle"; Campos[3, 1] = SucCalle.ToString(); Campos[3, 2] = subr.CampoTipo(SucCalle.GetType().ToString());
            Campos[4, 0] = "SucNumero"; Campos[4, 1] = SucNumero.ToString(); Campos[4, 2] = subr.CampoTipo(SucNumero.GetType().ToString());
            Campos[5, 0] = "SucOficina"; Campos[5, 1] = SucOficina.ToString(); Campos[5, 2] = subr.CampoTipo(SucOficina.GetType().ToString());
            Campos[6, 0] = "SucComunaCodigo"; Campos[6, 1] = SucComunaCodigo.ToString(); Campos[6, 2] = subr.CampoTipo(SucComunaCodigo.GetType().ToString());
            Campos[7, 0] = "SucComunaNombre"; Campos[7, 1] = SucComunaNombre.ToString(); Campos[7, 2] = subr.CampoTipo(SucComunaNombre.GetType().ToString());
            Campos[8, 0] = "SucCiudadCodigo"; Campos[8, 1] = SucCiudadCodigo.ToString(); Campos[8, 2] = subr.CampoTipo(SucCiudadCodigo.GetType().ToString());
            Campos[9, 0] = "SucCiudadNombre"; Campos[9, 1] = SucCiudadNombre.ToString(); Campos[9, 2] = subr.CampoTipo(SucCiudadNombre.GetType().ToString());
            Campos[10, 0] = "SucEncargadoCompra"; Campos[10, 1] = SucEncargadoCompra.ToString(); Campos[10, 2] = subr.CampoTipo(SucEncargadoCompra.GetType().ToString());
            Campos[11, 0] = "SucEncargadoCTelefono"; Campos[11, 1] = SucEncargadoCTelefono.ToString(); Campos[11, 2] = subr.CampoTipo(SucEncargadoCTelefono.GetType().ToString());
            Campos[12, 0] = "SucEncargadoCCelular"; Campos[12, 1] = SucEncargadoCCelular.ToString(); Campos[12, 2] = subr.CampoTipo(SucEncargadoCCelular.GetType().ToString());
            Campos[13, 0] = "SucEncargadoCCorreo"; Campos[13, 1] = SucEncargadoCCorreo.ToString(); Campos[13, 2] = subr.CampoTipo(SucEncargadoCCorreo.GetType().ToString());
            return Campos;
        }
    }
}
