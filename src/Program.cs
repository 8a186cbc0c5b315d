/*
 * Starts the program by loading the parameters from the startup folder. It opens the configuration
 * form when the first argument is "configuracion", or when Access is the default engine and its
 * data file does not exist. Otherwise it opens the client/supplier form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Departamentos
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            ClassParametros.CarpetaParametros = Application.StartupPath;
            new ClassInicioSesion().CargaClassParametros();
            // With no data file yet (first start in Access) the user sets up the data first.
            string Datos = ClassParametros.BaseDatosConexion.Replace("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=", "").Replace('\\', Path.DirectorySeparatorChar);
            // Only an Access default can count as lacking data; any other engine skips the file
            // check.
            bool SinDatos = ClassParametros.BaseDatosDefecto == TipoBd.Access.ToString() && !File.Exists(Datos);
            if ((args.Length > 0 && args[0] == "configuracion") || SinDatos)
                Application.Run(new FormConfiguracion());
            else
                Application.Run(new FormClientesProveed("", ""));
        }
    }
}
