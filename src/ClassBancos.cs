using System.Data;

namespace Departamentos
{
    /// <summary>
    /// The banks, table Bancos (BcCodigo, BcNombre).
    /// </summary>
    class ClassBancos
    {
        public DataTable RecuperaTabla()
        {
            ClassBaseDatos Bd = new ClassBaseDatos();
            return Bd.TablaConFiltro(Tablas.Bancos.ToString(), "SELECT * FROM " + Tablas.Bancos.ToString() + " ORDER BY BcCodigo");
        }
    }
}
