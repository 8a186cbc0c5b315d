namespace Departamentos
{
    /// <summary>
    /// The parameters every class reads: the database kind and its connections, loaded by
    /// ClassInicioSesion.CargaClassParametros from the parameter file.
    /// </summary>
    public static class ClassParametros
    {
        /// <summary>
        /// "Access" or "SqlServer" (the TipoBd names).
        /// </summary>
        public static string BaseDatosDefecto { get; set; }
        /// <summary>
        /// The connection of the data in use: BaseDatosConexion in Access, ConexionSqlServer in SQL Server.
        /// </summary>
        public static string ConexionDefecto { get; set; }
        public static string ConexionSqlServer { get; set; }
        /// <summary>
        /// Jet connection to Departamentos.mdb in the data folder.
        /// </summary>
        public static string BaseDatosConexion { get; set; }
        /// <summary>
        /// Jet connection to BaseDatosSisconta.mdb, the accounting data, in the data folder.
        /// </summary>
        public static string ConexionSisconta { get; set; }
        /// <summary>
        /// dBASE connection to the folder of the legacy data.
        /// </summary>
        public static string ConexionDbf { get; set; }
        /// <summary>
        /// Folder of the parameter file ParametrosInicioDp.mdb.
        /// </summary>
        public static string CarpetaParametros { get; set; }
        /// <summary>
        /// The reason of the last failed save.
        /// </summary>
        public static string Mensaje { get; set; }
        public static int RutCliente { get; set; }
    }
}
