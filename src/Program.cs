using System;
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
            if (args.Length > 0 && args[0] == "configuracion")
                Application.Run(new FormConfiguracion());
            else
                Application.Run(new FormClientesProveed("", ""));
        }
    }
}
