/*
 * Drives the program's screens the way a user reaches them, using reflection to reach private
 * controls and handlers. Inicia invokes Program.Main while a timer records and closes whatever
 * forms are open, the configuration tests fill and click FormConfiguracion and then read
 * ClassParametros back, and the two lookup dialogs are opened over Dueño, which receives what they
 * return. Message boxes are caught and closed through Entorno.Mensajes, so the handlers that show
 * them do not block. Three of the five tests start from Entorno.Nuevo; the start test works in the
 * application folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Departamentos.Tests
{
    /// <summary>
    /// The start, the configuration screen and the two lookup dialogs, as a user reaches them.
    /// </summary>
    public class PantallasTests
    {
        /// <summary>
        /// Shorthand for Entorno.Campo that reads a control by its field name; the cast throws if
        /// the field has another type.
        /// </summary>
        static T C<T>(object F, string Nombre) { return Entorno.Campo<T>(F, Nombre); }

        /// <summary>
        /// Runs the program's start with the arguments given and returns the screen it opened.
        /// </summary>
        static string Inicia(params string[] Argumentos)
        {
            // Holds the type names of the forms that were open when the timer fired; stays empty
            // if none were open.
            string Abierta = "";
            // A WinForms Timer ticks on this thread's message loop, so the tick can only run while
            // Main is pumping messages, such as while a form it opened is shown.
            using (Timer Reloj = new Timer { Interval = 300 })
            {
                Reloj.Tick += (s, e) =>
                {
                    // Stopping first means the tick runs once, even if closing a form pumps
                    // messages again.
                    Reloj.Stop();
                    // The forms are copied to a list because closing one removes it from
                    // Application.OpenForms during the loop; if two are open, their names are
                    // joined with no separator.
                    foreach (Form F in new List<Form>(Formas())) { Abierta += F.GetType().Name; F.Close(); }
                };
                Reloj.Start();
                // Main is static and non-public, so it is found by name in the program's assembly
                // and handed the argument array as its only parameter.
                typeof(FormConfiguracion).Assembly.GetType("Departamentos.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { Argumentos });
            }
            return Abierta;
        }

        /// <summary>
        /// Yields Application.OpenForms as Form items, so the list above can copy them.
        /// </summary>
        static IEnumerable<Form> Formas()
        {
            foreach (Form F in Application.OpenForms) yield return F;
        }

        [Fact]
        public void ElInicioAbreCadaPantalla()
        {
            // This test uses the startup folder instead of a temporary one, so both databases are
            // deleted before and after it, to start with no data and leave none behind.
            string Carpeta = Application.StartupPath;
            foreach (string Archivo in new[] { "ParametrosInicioDp.mdb", "Departamentos.mdb" }) File.Delete(Path.Combine(Carpeta, Archivo));
            // Clears any default left by an earlier test, so the start reads the parameters from
            // scratch.
            ClassParametros.BaseDatosDefecto = null;
            // First start: no data yet, so the data is set up first.
            Assert.Equal("FormConfiguracion", Inicia());
            Assert.True(File.Exists(Path.Combine(Carpeta, "ParametrosInicioDp.mdb")));
            // The first start leaves the parameter file but no data database; creating the .mdb
            // and its tables is what sends the next start to the customers screen.
            new ADOX.Catalog().Create(ClassParametros.BaseDatosConexion);
            using (FormConfiguracion Conf = new FormConfiguracion())
                Entorno.Invoca(Conf, "BtnTablasBd_Click", null, EventArgs.Empty);
            Assert.Equal("FormClientesProveed", Inicia());
            // The "configuracion" argument opens the configuration screen even when data exists.
            Assert.Equal("FormConfiguracion", Inicia("configuracion"));
            foreach (string Archivo in new[] { "ParametrosInicioDp.mdb", "Departamentos.mdb" }) File.Delete(Path.Combine(Carpeta, Archivo));
        }

        [Fact]
        public void ConfiguracionAccess()
        {
            string Carpeta = Entorno.Nuevo("Access");
            string Datos = Path.Combine(Carpeta, "datos");
            Directory.CreateDirectory(Datos);
            using (FormConfiguracion F = new FormConfiguracion())
            {
                F.Show();
                // texCarpeta is the folder the first tab's create button uses.
                C<TextBox>(F, "texCarpeta").Text = Datos;
                // SqlServer is chosen when the screen opens: Access first, on "Conf. Bd".
                C<TabControl>(F, "tabControl1").SelectedIndex = 2;
                C<RadioButton>(F, "radioAccess").Checked = true;
                C<TabControl>(F, "tabControl1").SelectedIndex = 0;
                C<Button>(F, "btnCrearBase").PerformClick();
                // A second click must not fail or replace what the first made; the asserts below
                // check the file and the folder record.
                C<Button>(F, "btnCrearBase").PerformClick();
                Assert.True(File.Exists(Path.Combine(Datos, "Departamentos.mdb")));
                // CARPETAS keeps the chosen data folder in its first row.
                Assert.Equal(Datos, new Subruti().Tabla("CARPETAS").Rows[0]["CARPETADATOS"]);
                Assert.Empty(Entorno.Mensajes(() => C<Button>(F, "btnCrearTablas").PerformClick()));
                // Creating the tables again must show no message box, so existing tables are not
                // reported as errors.
                Assert.Empty(Entorno.Mensajes(() => C<Button>(F, "btnCrearTablas").PerformClick()));
                DataTable Tablas = (DataTable)C<DataGridView>(F, "dataGridView1").DataSource;
                // The grid lists one row for each name in the Tablas enum.
                Assert.Equal(Enum.GetNames(typeof(Tablas)).Length, Tablas.Rows.Count);

                C<TabControl>(F, "tabControl1").SelectedIndex = 2;
                // Saving on the parameters tab stores the defaults that the reload below reads
                // back.
                C<Button>(F, "btnGuardarPar").PerformClick();
            }
            new ClassInicioSesion().CargaClassParametros();
            Assert.Equal("Access", ClassParametros.BaseDatosDefecto);
            Assert.Contains(Datos, ClassParametros.ConexionDefecto);

            // "Crear Base Datos" on "Conf. Bd" does the same for its folder; each folder is kept
            // once among the recent ones.
            string Otra = Path.Combine(Carpeta, "otra");
            Directory.CreateDirectory(Otra);
            using (FormConfiguracion F = new FormConfiguracion())
            {
                F.Show();
                C<TextBox>(F, "texCarpAccess").Text = Otra;
                // The handler is called directly, with the form as sender.
                Entorno.Invoca(F, "btnCrearBd_Click", F, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine(Otra, "Departamentos.mdb")));
                Assert.Contains(Otra, ClassParametros.ConexionDefecto);
                // label1_Click fills cboultimos; two entries mean the first folder and this one
                // are each listed once.
                Entorno.Invoca(F, "label1_Click", F, EventArgs.Empty);
                ComboBox Ultimos = C<ComboBox>(F, "cboultimos");
                Assert.Equal(2, Ultimos.Items.Count);
                Ultimos.SelectedIndex = 0;
                // Committing index 0 puts the first folder back in texCarpeta, so the older folder
                // comes first in the list.
                Entorno.Invoca(F, "cboultimos_SelectionChangeCommitted", Ultimos, EventArgs.Empty);
                Assert.Equal(Datos, C<TextBox>(F, "texCarpeta").Text);
            }
        }

        [Fact]
        public void ConfiguracionSqlServer()
        {
            // Starts in "Access" mode; the SQL database is then made from the screen, on the
            // server named by this machine's name.
            Entorno.Nuevo("Access");
            using (FormConfiguracion F = new FormConfiguracion())
            {
                F.Show();
                C<TabControl>(F, "tabControl1").SelectedIndex = 1;
                // The tab's Enter handler is called directly and is expected to fill ComboServer
                // with this machine selected.
                Entorno.Invoca(F, "tabPage2_Enter", F, EventArgs.Empty);
                ComboBox Servidores = C<ComboBox>(F, "ComboServer");
                Assert.Equal(Environment.MachineName, Servidores.SelectedValue);
                // Committing the server lists its databases in listBox1, where master must appear.
                Entorno.Invoca(F, "ComboServer_SelectionChangeCommitted", Servidores, EventArgs.Empty);
                Assert.Contains("master", C<ListBox>(F, "listBox1").Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(new[] { "EXITO" }, Entorno.Mensajes(() => Entorno.Invoca(F, "btnBaseDatosBd_Click", F, EventArgs.Empty)));
                // The second create on the same name shows the server's own error text, which the
                // test expects to contain "already exists".
                List<string> Error = Entorno.Mensajes(() => Entorno.Invoca(F, "btnBaseDatosBd_Click", F, EventArgs.Empty));
                Assert.Contains("already exists", Error[0]);
                // The database chosen here is what the save below stores in the connection.
                C<ComboBox>(F, "ComboBd").SelectedValue = "Departamentos";

                C<TabControl>(F, "tabControl1").SelectedIndex = 2;
                C<Button>(F, "btnGuardarPar").PerformClick();
                Assert.Equal("SqlServer", ClassParametros.BaseDatosDefecto);
                C<TabControl>(F, "tabControl1").SelectedIndex = 1;
                // button1 on the SQL tab is expected to create the tables, since Clientes is found
                // in the new database below.
                C<Button>(F, "button1").PerformClick();
            }
            new ClassInicioSesion().CargaClassParametros();
            Assert.Equal(ClassParametros.ConexionSqlServer, ClassParametros.ConexionDefecto);
            Assert.Contains("Initial Catalog=Departamentos", ClassParametros.ConexionDefecto);
            ClassBaseDatos Bd = new ClassBaseDatos();
            Assert.True(Bd.SiExisteTabla("Clientes", true));
            // A connection with an empty database name must not find Clientes, so the check
            // follows the database in ConexionSqlServer.
            ClassParametros.ConexionSqlServer = new Subruti().ConexionSqlServer(Environment.MachineName, "");
            Assert.False(Bd.SiExisteTabla("Clientes", true));
            ClassParametros.ConexionSqlServer = ClassParametros.ConexionDefecto;
            // A building write on the restored connection must succeed, with every text field
            // given as an empty string.
            Assert.True(new ClassEdificios { EdCodigo_ = "T", EdNombre_ = "", EdCalle_ = "", EdNumero_ = "", EdComuna_ = "", EdCiudad_ = "", EdRegion_ = "", EdInmobiliaria_ = "", EdContructora_ = "" }.Graba());
        }

        /// <summary>
        /// Owner form for both lookup dialogs, which send back their pick through IFecha or
        /// IAyudasVarias; Devuelto keeps the last date or code received, and names are dropped.
        /// </summary>
        class Dueño : Form, IFecha, IAyudasVarias
        {
            public string Devuelto = "";
            public void RecuperaFecha(string Fecha) { Devuelto = Fecha; }
            public void RecuperaCodigoV(string Codigo) { Devuelto = Codigo; }
            public void RecuperaNombreV(string Nombre) { }
        }

        [Fact]
        public void AyudaDeFecha()
        {
            using (Dueño D = new Dueño())
            {
                D.Show();
                FormAyudaFecha Ayuda = new FormAyudaFecha();
                // The dialog is shown with D as its owner, and the asserts expect the chosen date
                // to reach D.
                Ayuda.Show(D);
                DateTime Dia = new DateTime(2024, 3, 15);
                // Selecting a date is expected to send it in short date form and then dispose the
                // dialog.
                Entorno.Invoca(Ayuda, "monthCalendar1_DateSelected", Ayuda, new DateRangeEventArgs(Dia, Dia));
                Assert.Equal(Dia.ToShortDateString(), D.Devuelto);
                Assert.True(Ayuda.IsDisposed);
            }
        }

        [Fact]
        public void AyudaDeDepartamentos()
        {
            Entorno.Nuevo("Access");
            // Four units of type 1 and one of type 2 in the same building; the dialog, filtered to
            // type "1", should list four.
            foreach (string Nro in new[] { "101", "102", "110", "201" })
                Assert.True(new ClassDepartamentos { DpEdificio_ = "TORRE-A", DpTipo_ = 1, DpNumero_ = Nro, DpCodigo_ = "", DpOrientacion_ = "" }.Graba());
            Assert.True(new ClassDepartamentos { DpEdificio_ = "TORRE-A", DpTipo_ = 2, DpNumero_ = "E1", DpCodigo_ = "", DpOrientacion_ = "" }.Graba());
            using (Dueño D = new Dueño())
            {
                D.Show();
                FormAyudaDeptos Ayuda = new FormAyudaDeptos("TORRE-A", "1");
                Ayuda.Show(D);
                DataGridView Grilla = C<DataGridView>(Ayuda, "dataGridView1");
                Assert.Equal(4, Grilla.Rows.Count);
                Assert.False(Grilla.Columns["DpCodigo"].Visible);
                C<TextBox>(Ayuda, "texNombre").Text = "1";
                Assert.Equal("n2", Grilla.Columns["DpPrecio"].DefaultCellStyle.Format);
                // The key handler searches with the box text plus the key typed: "1" and '0' give
                // "10", which matches 101, 102 and 110.
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('0'));
                Assert.Equal(3, Grilla.Rows.Count);
                C<TextBox>(Ayuda, "texNombre").Text = "10";
                // "10" and '1' give "101", so one row.
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('1'));
                Assert.Equal(1, Grilla.Rows.Count);
                // A wildcard typed is looked for as itself.
                C<TextBox>(Ayuda, "texNombre").Text = "1*";
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('0'));
                Assert.Empty(Grilla.Rows);
                // A backspace on "101" leaves "10"; one more leaves "1", too short: the whole list.
                C<TextBox>(Ayuda, "texNombre").Text = "101";
                // A backspace drops the last character instead of adding one.
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('\b'));
                Assert.Equal(3, Grilla.Rows.Count);
                C<TextBox>(Ayuda, "texNombre").Text = "10";
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('\b'));
                Assert.Equal(4, Grilla.Rows.Count);
                // A click on row 1, the second unit, returns 102 and closes the dialog.
                Entorno.Invoca(Ayuda, "dataGridView1_CellClick", Grilla, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal("102", D.Devuelto);
                Assert.True(Ayuda.IsDisposed);
            }
        }
    }
}
