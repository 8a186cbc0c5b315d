/*
 * Holds one row of Clientes as private fields with plain pass-through properties, plus three
 * DataTables filled by separate queries. Set CRut first: the single-client query, the existence
 * check and the save all filter on it. Graba runs in two steps. ExisteRegistro sets the shared
 * InsUpd and Were fields, then ISqlStr turns every field into a name, value and type row.
 * Subruti.SqlGraba builds the statement from that, and ClassBaseDatos.Graba runs it. The legacy
 * supplier query goes through ClassParametros.ConexionDbf rather than the default connection.
 */
using System;
using System.Data;
using System.Text;

namespace Departamentos
{
    /// <summary>
    /// One client or supplier of table Clientes, keyed by CRut. Graba decides on its own between
    /// insert and update.
    /// </summary>
    class ClassClientes
    {
        /// <summary>
        /// Key of the row. It is an int, so DevuelveWere writes it into the filter unquoted.
        /// </summary>
        private int CRut;
        private string CDv = "";
        private string CNombreRs = "";
        private string CApMaterno = "";
        private string CApPaterno = "";
        private string CGiro = "";
        private string CCalle = "";
        private string CNumero = "";
        private string COficina = "";
        private string CVilla = "";
        private string CComunaCodigo = "";
        private string CComunaNombre = "";
        private string CCiudadCodigo = "";
        private string CCiudadNombre = "";
        private string CTelefono = "";
        private string CTelefono2 = "";
        private string CCelular = "";
        private string CCorreo = "";
        /// <summary>
        /// Loaded from the row by RecuperaDatos(). It stays 0 when the client has no row or the
        /// stored value is not a whole number.
        /// </summary>
        private int CClieProv;
        private long CLineaCredito;
        private int CBanco;
        private string CBcoCuenta = "";
        private string CCondPago = "";
        private string CFpago = "";
        private string CFechpago = "";
        private string CHorapago = "";
        private string CTipoTipoCta = "";
        private string CEncargadoPago = "";
        private string CEncargadoTelef = "";
        private string CEncargadoTelef2 = "";
        private string CEncargadoCelu = "";
        private string CEncargadoCorreo = "";
        /// <summary>
        /// One of only two fields RecuperaDatos() sets from the row. It is reset to false before
        /// each load.
        /// </summary>
        private bool CCobrarPorSucursal;
        /// <summary>
        /// Written only by ExisteRegistro: the CRut filter when the row exists, empty for an
        /// insert. Graba passes it on to SqlGraba.
        /// </summary>
        private string Were = "";
        /// <summary>
        /// Null until the first Graba. After that it holds the UPDATE or INSERT name of
        /// TipoGrabacion.
        /// </summary>
        private string InsUpd;
        /// <summary>
        /// Replaced on each RecuperaDatos() call. Read it through C_DtCliente after loading, not
        /// before.
        /// </summary>
        private DataTable DtCliente = new DataTable();
        /// <summary>
        /// Filled only by the two-argument RecuperaDatos and sorted by CNombreRs.
        /// </summary>
        private DataTable DtClientes = new DataTable();
        /// <summary>
        /// Filled only by RecuperaDbf. It holds the five PROVEED columns, not the Clientes layout.
        /// </summary>
        private DataTable DtDbf = new DataTable();

        public int C_CRut
        {
            get { return CRut; }
            set { CRut = value; }
        }
        public string C_CDv
        {
            get { return CDv; }
            set { CDv = value; }
        }
        public string C_CNombreRs
        {
            get { return CNombreRs; }
            set { CNombreRs = value; }
        }
        public string C_CApMaterno
        {
            get { return CApMaterno; }
            set { CApMaterno = value; }
        }
        public string C_CApPaterno
        {
            get { return CApPaterno; }
            set { CApPaterno = value; }
        }
        public string C_CGiro
        {
            get { return CGiro; }
            set { CGiro = value; }
        }
        public string C_CCalle
        {
            get { return CCalle; }
            set { CCalle = value; }
        }
        public string C_CNumero
        {
            get { return CNumero; }
            set { CNumero = value; }
        }
        public string C_COficina
        {
            get { return COficina; }
            set { COficina = value; }
        }
        public string C_CVilla
        {
            get { return CVilla; }
            set { CVilla = value; }
        }
        public string C_CComunaCodigo
        {
            get { return CComunaCodigo; }
            set { CComunaCodigo = value; }
        }
        public string C_CComunaNombre
        {
            get { return CComunaNombre; }
            set { CComunaNombre = value; }
        }
        public string C_CCiudadCodigo
        {
            get { return CCiudadCodigo; }
            set { CCiudadCodigo = value; }
        }
        public string C_CCiudadNombre
        {
            get { return CCiudadNombre; }
            set { CCiudadNombre = value; }
        }
        public string C_CTelefono
        {
            get { return CTelefono; }
            set { CTelefono = value; }
        }
        public string C_CTelefono2
        {
            get { return CTelefono2; }
            set { CTelefono2 = value; }
        }
        public string C_CCelular
        {
            get { return CCelular; }
            set { CCelular = value; }
        }
        public string C_CCorreo
        {
            get { return CCorreo; }
            set { CCorreo = value; }
        }
        public int C_CClieProv
        {
            get { return CClieProv; }
            set { CClieProv = value; }
        }
        /// <summary>
        /// A long, so ISqlStr reports its type as System.Int64, unlike the other numbers.
        /// </summary>
        public long C_CLineaCredito
        {
            get { return CLineaCredito; }
            set { CLineaCredito = value; }
        }
        public int C_CBanco
        {
            get { return CBanco; }
            set { CBanco = value; }
        }
        public string C_CBcoCuenta
        {
            get { return CBcoCuenta; }
            set { CBcoCuenta = value; }
        }
        public string C_CCondPago
        {
            get { return CCondPago; }
            set { CCondPago = value; }
        }
        public string C_CFpago
        {
            get { return CFpago; }
            set { CFpago = value; }
        }
        public string C_CFechpago
        {
            get { return CFechpago; }
            set { CFechpago = value; }
        }
        public string C_CHorapago
        {
            get { return CHorapago; }
            set { CHorapago = value; }
        }
        public string C_CTipoTipoCta
        {
            get { return CTipoTipoCta; }
            set { CTipoTipoCta = value; }
        }
        public string C_CEncargadoPago
        {
            get { return CEncargadoPago; }
            set { CEncargadoPago = value; }
        }
        public string C_CEncargadoTelef
        {
            get { return CEncargadoTelef; }
            set { CEncargadoTelef = value; }
        }
        public string C_CEncargadoTelef2
        {
            get { return CEncargadoTelef2; }
            set { CEncargadoTelef2 = value; }
        }
        public string C_CEncargadoCelu
        {
            get { return CEncargadoCelu; }
            set { CEncargadoCelu = value; }
        }
        public string C_CEncargadoCorreo
        {
            get { return CEncargadoCorreo; }
            set { CEncargadoCorreo = value; }
        }
        /// <summary>
        /// Written back as "True" or "False", since ISqlStr saves it with bool.ToString.
        /// </summary>
        public bool C_CCobrarPorSucursal
        {
            get { return CCobrarPorSucursal; }
            set { CCobrarPorSucursal = value; }
        }
        public DataTable C_DtCliente
        {
            get { return DtCliente; }
        }
        public DataTable C_DtClientes
        {
            get { return DtClientes; }
        }
        /// <summary>
        /// The legacy suppliers of the dBASE source.
        /// </summary>
        public DataTable DtDbf_
        {
            get { return DtDbf; }
        }

        /// <summary>
        /// Loads the client CRut into C_DtCliente and the fields the screen reads back from here.
        /// </summary>
        public void RecuperaDatos()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // For CRut 12345 the query is "SELECT * FROM Clientes WHERE CRut=12345".
            DtCliente = cbd.TablaConFiltro("Clientes", "SELECT * FROM Clientes" + DevuelveWere());
            // Both values are reset before the row check. Without this, a rut with no row would
            // keep the values of the last client loaded.
            CClieProv = 0;
            CCobrarPorSucursal = false;
            if (DtCliente.Rows.Count > 0)
            {
                // Only CClieProv and CCobrarPorSucursal are copied out of the row. The string
                // fields keep their earlier values, so other columns must be read from
                // C_DtCliente. TryParse leaves 0 when the text is not a number, including a null
                // column, which gives "".
                int.TryParse(DtCliente.Rows[0]["CClieProv"].ToString(), out CClieProv);
                // A BOOL comes back as bool or as 0/1, depending on the engine.
                if (DtCliente.Rows[0]["CCobrarPorSucursal"] != DBNull.Value)
                    CCobrarPorSucursal = Convert.ToBoolean(DtCliente.Rows[0]["CCobrarPorSucursal"]);
            }
        }
        /// <summary>
        /// Every client, Were appended, for the lookup.
        /// </summary>
        public void RecuperaDatos(bool Ordenado, string Were)
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // Were is pasted straight after the table name, so it must begin with a space, e.g. "
            // WHERE CClieProv=1". An empty Were returns every client.
            DtClientes = cbd.TablaConFiltro("Clientes", "SELECT * FROM Clientes" + Were + " ORDER BY CNombreRs");
        }
        /// <summary>
        /// The legacy suppliers from the dBASE source, Were appended.
        /// </summary>
        public void RecuperaDbf(string Were)
        {
            Subruti subr = new Subruti();
            // This goes to the dBASE source through ClassParametros.ConexionDbf. Were again needs
            // a leading space, and an empty one returns every PROVEED row.
            DtDbf = subr.Tabla(new StringBuilder("SELECT MAEPRUT,MAEPDIV,MAEPRAS,MAEPAPE,MAEPAPM FROM PROVEED" + Were), ClassParametros.ConexionDbf);
        }
        /// <summary>
        /// Returns false when the statement fails, with the reason in ClassParametros.Mensaje.
        /// </summary>
        public bool Graba()
        {
            // Called for its side effects. It sets InsUpd and Were, which the next statement
            // passes to SqlGraba, so it must run first. It asks the database each time, so the
            // insert-or-update choice reflects the table as it is now, not an earlier load.
            ExisteRegistro();
            Subruti subr = new Subruti();
            ClassBaseDatos cbd = new ClassBaseDatos();
            // The field array always includes CRut itself. On an update the key column is written
            // with the same value the filter uses.
            return cbd.Graba(subr.SqlGraba("Clientes", ISqlStr(), InsUpd, Were, true));
        }
        private string DevuelveWere()
        {
            // With CRut left at 0 this gives " WHERE CRut=0", and a save then targets rut 0.
            return " WHERE CRut=" + CRut.ToString();
        }
        private string ExisteRegistro()
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            // Counts rows with this CRut. A match makes the save an update restricted to the same
            // filter.
            if (cbd.ExisteRegistro("SELECT COUNT(*) FROM Clientes" + DevuelveWere()))
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = DevuelveWere();
            }
            else
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                // An insert gets no filter; only the field list shapes the statement.
                Were = "";
            }
            return InsUpd;
        }
        private string[,] ISqlStr()
        {
            Subruti subr = new Subruti();
            // One row per saved column: name, value as text, and the CampoTipo result for the .NET
            // type name. That name is System.Int32 for CRut, System.String for the text fields,
            // System.Int64 for CLineaCredito and System.Boolean for CCobrarPorSucursal. The first
            // dimension, 33, must match the number of rows filled below. Adding a column means
            // growing it and adding a row at the next index.
            string[,] Campos = new string[33, 3];
            Campos[0, 0] = "CRut"; Campos[0, 1] = CRut.ToString(); Campos[0, 2] = subr.CampoTipo(CRut.GetType().ToString());
            // Each string value is read with ToString, so no string property may be set to null
            // before Graba, or this throws. The initial values are empty strings.
            Campos[1, 0] = "CDv"; Campos[1, 1] = CDv.ToString(); Campos[1, 2] = subr.CampoTipo(CDv.GetType().ToString());
            Campos[2, 0] = "CNombreRs"; Campos[2, 1] = CNombreRs.ToString(); Campos[2, 2] = subr.CampoTipo(CNombreRs.GetType().ToString());
            Campos[3, 0] = "CApMaterno"; Campos[3, 1] = CApMaterno.ToString(); Campos[3, 2] = subr.CampoTipo(CApMaterno.GetType().ToString());
            Campos[4, 0] = "CApPaterno"; Campos[4, 1] = CApPaterno.ToString(); Campos[4, 2] = subr.CampoTipo(CApPaterno.GetType().ToString());
            Campos[5, 0] = "CGiro"; Campos[5, 1] = CGiro.ToString(); Campos[5, 2] = subr.CampoTipo(CGiro.GetType().ToString());
            Campos[6, 0] = "CCalle"; Campos[6, 1] = CCalle.ToString(); Campos[6, 2] = subr.CampoTipo(CCalle.GetType().ToString());
            Campos[7, 0] = "CNumero"; Campos[7, 1] = CNumero.ToString(); Campos[7, 2] = subr.CampoTipo(CNumero.GetType().ToString());
            Campos[8, 0] = "COficina"; Campos[8, 1] = COficina.ToString(); Campos[8, 2] = subr.CampoTipo(COficina.GetType().ToString());
            Campos[9, 0] = "CVilla"; Campos[9, 1] = CVilla.ToString(); Campos[9, 2] = subr.CampoTipo(CVilla.GetType().ToString());
            Campos[10, 0] = "CComunaCodigo"; Campos[10, 1] = CComunaCodigo.ToString(); Campos[10, 2] = subr.CampoTipo(CComunaCodigo.GetType().ToString());
            Campos[11, 0] = "CComunaNombre"; Campos[11, 1] = CComunaNombre.ToString(); Campos[11, 2] = subr.CampoTipo(CComunaNombre.GetType().ToString());
            Campos[12, 0] = "CCiudadCodigo"; Campos[12, 1] = CCiudadCodigo.ToString(); Campos[12, 2] = subr.CampoTipo(CCiudadCodigo.GetType().ToString());
            Campos[13, 0] = "CCiudadNombre"; Campos[13, 1] = CCiudadNombre.ToString(); Campos[13, 2] = subr.CampoTipo(CCiudadNombre.GetType().ToString());
            Campos[14, 0] = "CTelefono"; Campos[14, 1] = CTelefono.ToString(); Campos[14, 2] = subr.CampoTipo(CTelefono.GetType().ToString());
            Campos[15, 0] = "CTelefono2"; Campos[15, 1] = CTelefono2.ToString(); Campos[15, 2] = subr.CampoTipo(CTelefono2.GetType().ToString());
            Campos[16, 0] = "CCelular"; Campos[16, 1] = CCelular.ToString(); Campos[16, 2] = subr.CampoTipo(CCelular.GetType().ToString());
            Campos[17, 0] = "CCorreo"; Campos[17, 1] = CCorreo.ToString(); Campos[17, 2] = subr.CampoTipo(CCorreo.GetType().ToString());
            // Saved as its number, e.g. "1". This is the value RecuperaDatos() reads back with
            // TryParse.
            Campos[18, 0] = "CClieProv"; Campos[18, 1] = CClieProv.ToString(); Campos[18, 2] = subr.CampoTipo(CClieProv.GetType().ToString());
            Campos[19, 0] = "CLineaCredito"; Campos[19, 1] = CLineaCredito.ToString(); Campos[19, 2] = subr.CampoTipo(CLineaCredito.GetType().ToString());
            Campos[20, 0] = "CBanco"; Campos[20, 1] = CBanco.ToString(); Campos[20, 2] = subr.CampoTipo(CBanco.GetType().ToString());
            Campos[21, 0] = "CBcoCuenta"; Campos[21, 1] = CBcoCuenta.ToString(); Campos[21, 2] = subr.CampoTipo(CBcoCuenta.GetType().ToString());
            Campos[22, 0] = "CCondPago"; Campos[22, 1] = CCondPago.ToString(); Campos[22, 2] = subr.CampoTipo(CCondPago.GetType().ToString());
            Campos[23, 0] = "CFpago"; Campos[23, 1] = CFpago.ToString(); Campos[23, 2] = subr.CampoTipo(CFpago.GetType().ToString());
            Campos[24, 0] = "CFechpago"; Campos[24, 1] = CFechpago.ToString(); Campos[24, 2] = subr.CampoTipo(CFechpago.GetType().ToString());
            Campos[25, 0] = "CHorapago"; Campos[25, 1] = CHorapago.ToString(); Campos[25, 2] = subr.CampoTipo(CHorapago.GetType().ToString());
            Campos[26, 0] = "CTipoTipoCta"; Campos[26, 1] = CTipoTipoCta.ToString(); Campos[26, 2] = subr.CampoTipo(CTipoTipoCta.GetType().ToString());
            Campos[27, 0] = "CEncargadoPago"; Campos[27, 1] = CEncargadoPago.ToString(); Campos[27, 2] = subr.CampoTipo(CEncargadoPago.GetType().ToString());
            Campos[28, 0] = "CEncargadoTelef"; Campos[28, 1] = CEncargadoTelef.ToString(); Campos[28, 2] = subr.CampoTipo(CEncargadoTelef.GetType().ToString());
            Campos[29, 0] = "CEncargadoTelef2"; Campos[29, 1] = CEncargadoTelef2.ToString(); Campos[29, 2] = subr.CampoTipo(CEncargadoTelef2.GetType().ToString());
            Campos[30, 0] = "CEncargadoCelu"; Campos[30, 1] = CEncargadoCelu.ToString(); Campos[30, 2] = subr.CampoTipo(CEncargadoCelu.GetType().ToString());
            Campos[31, 0] = "CEncargadoCorreo"; Campos[31, 1] = CEncargadoCorreo.ToString(); Campos[31, 2] = subr.CampoTipo(CEncargadoCorreo.GetType().ToString());
            // bool.ToString gives "True" or "False", and the same System.Boolean type name goes to
            // CampoTipo.
            Campos[32, 0] = "CCobrarPorSucursal"; Campos[32, 1] = CCobrarPorSucursal.ToString(); Campos[32, 2] = subr.CampoTipo(CCobrarPorSucursal.GetType().ToString());
            return Campos;
        }
    }
}
