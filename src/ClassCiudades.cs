using System.Data;

namespace Departamentos
{
    class ClassCiudades
    {
        /// <summary>
        /// The comunas of a city (columns Comuna and Nombre), Were appended.
        /// </summary>
        public DataTable DevComunas(string Tabla, string Were)
        {
            ClassBaseDatos cbd = new ClassBaseDatos();
            return cbd.TablaCombo(Tabla, Were);
        }
    }
}
