/*
 * Reads the code and name of every account, sorted by code. The constructor's flag picks the
 * source once: the dBASE folder through ClassParametros.ConexionDbf, or the database through
 * ClassBaseDatos.
 */
using System.Data;
using System.Text;

namespace Departamentos
{
    /// <summary>
    /// The chart of accounts, table PLCUENT, from the database or from the legacy dBASE source.
    /// </summary>
    class ClassPlanCuentas
    {
        private bool Dbf;
        private DataTable DtPlcuents = new DataTable();

        public DataTable c_DtPlcuents
        {
            get { return DtPlcuents; }
        }

        public ClassPlanCuentas(bool Dbf)
        {
            this.Dbf = Dbf;
        }

        public void Recupera()
        {
            // The same SQL goes to both sources, so both must have PLCUENT with PCTCODI and
            // PCTNOMB columns.
            StringBuilder Sql = new StringBuilder("SELECT PCTCODI,PCTNOMB FROM " + Tablas.PLCUENT.ToString() + " ORDER BY PCTCODI");
            if (Dbf)
            {
                Subruti Sub = new Subruti();
                DtPlcuents = Sub.Tabla(Sql, ClassParametros.ConexionDbf);
            }
            else
            {
                ClassBaseDatos Bd = new ClassBaseDatos();
                DtPlcuents = Bd.TablaConFiltro(Sql, "");
            }
        }
    }
}
