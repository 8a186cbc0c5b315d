using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// ClassParametros is static and every class reads it: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Departamentos.Tests
{
    /// <summary>
    /// A fresh parameter folder and database for each test, made the way a user makes them, and
    /// the reach into screens that a click has.
    /// </summary>
    static class Entorno
    {
        /// <summary>
        /// Parameters made on first start, the database of the mode ("Access" or "SqlServer")
        /// made, and its tables created by the configuration screen's "Crear Tablas".
        /// </summary>
        public static string Nuevo(string Modo)
        {
            string Carpeta = Path.Combine(Path.GetTempPath(), "dp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Carpeta);
            Environment.SetEnvironmentVariable("DEPARTAMENTOS_SQLSERVER", Path.Combine(Carpeta, "SqlServer"));
            ClassParametros.BaseDatosDefecto = null;
            ClassParametros.CarpetaParametros = Carpeta;
            ClassInicioSesion Inicio = new ClassInicioSesion();
            Inicio.CargaClassParametros();
            if (Modo == "SqlServer")
            {
                Inicio.BdPorDefecto_ = Modo;
                Inicio.SqlServidor_ = Environment.MachineName;
                Inicio.Graba("BDDEFECTO");
                Inicio.Graba("SQLSERVIDOR");
                Inicio.CargaClassParametros();
            }
            else
            {
                new ADOX.Catalog().Create(ClassParametros.BaseDatosConexion);
            }
            using (FormConfiguracion Conf = new FormConfiguracion())
                Invoca(Conf, "BtnTablasBd_Click", null, EventArgs.Empty);
            return Carpeta;
        }

        public static void Graba(string Sql)
        {
            // A failed write in Access shows its error: the box is closed and the test fails.
            bool Grabado = false;
            Mensajes(() => Grabado = new ClassBaseDatos().Graba(Sql));
            Assert.True(Grabado, ClassParametros.Mensaje);
        }

        public static object Invoca(object Objeto, string Metodo, params object[] Argumentos)
        {
            try
            {
                return Objeto.GetType().GetMethod(Metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Objeto, Argumentos);
            }
            catch (TargetInvocationException Ex)
            {
                throw Ex.InnerException;
            }
        }

        public static T Campo<T>(object Objeto, string Nombre)
        {
            return (T)Objeto.GetType().GetField(Nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Objeto);
        }

        /// <summary>
        /// Runs Accion and closes each message box it shows, as a click on OK does, returning their texts.
        /// </summary>
        public static List<string> Mensajes(Action Accion)
        {
            List<string> Textos = new List<string>();
            using (Timer Reloj = new Timer { Interval = 50 })
            {
                Reloj.Tick += (s, e) =>
                {
                    foreach (Form F in new List<Form>(ListaFormas()))
                        if (F.GetType().Name == "MessageBoxForm")
                        {
                            Textos.Add(Campo<string>(F, "msgbox_text"));
                            F.Close();
                        }
                };
                Reloj.Start();
                Accion();
                Reloj.Stop();
            }
            return Textos;
        }

        static IEnumerable<Form> ListaFormas()
        {
            foreach (Form F in Application.OpenForms) yield return F;
        }
    }
}
