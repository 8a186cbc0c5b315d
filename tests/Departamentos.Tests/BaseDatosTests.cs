/*
 * xUnit tests that drive ClassBaseDatos and Subruti against a fresh database, in Access mode,
 * SqlServer mode or both through theories. Each database test starts with Entorno.Nuevo, writes
 * rows with Entorno.Graba, then checks what the helper reads, builds or rejects. The tests share
 * static state in ClassParametros (BaseDatosDefecto, Mensaje, CarpetaParametros). The SQL-building
 * test sets BaseDatosDefecto itself before each call, because its output depends on the engine
 * named there.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Departamentos.Tests
{
    public class BaseDatosTests
    {
        [Theory]
        [InlineData("Access")]
        [InlineData("SqlServer")]
        public void CreaTablasAgregaCamposYRevierteUnaGrabacionFallida(string Modo)
        {
            // Must run first, because every later call works on the database it prepares for the
            // mode given.
            Entorno.Nuevo(Modo);
            ClassBaseDatos Bd = new ClassBaseDatos();
            // The flag is true only in SqlServer mode, so the table list comes from the engine
            // under test.
            DataTable Tablas = Bd.TablasBaseDatos(Modo == "SqlServer");
            // Every name in the Tablas enumeration must exist as a table. The name is passed as
            // the assertion message, so a failure says which table is missing.
            foreach (string Tabla in Enum.GetNames(typeof(Tablas)))
                Assert.True(Bd.SiExisteTabla(Tabla, Tablas), Tabla);

            // A table made without MensIpc, and holding a row, gets it back from "Crear Tablas".
            Entorno.Graba("DROP TABLE DatoMensual");
            // Recreated without the MensIpc column, so the layout and the real table no longer
            // agree.
            Entorno.Graba("CREATE TABLE DatoMensual (MensMes INT, MensAño INT, MensUtm INT, MensUf FLOAT, MensDolar FLOAT)");
            // This row makes the later repair run on a table that already holds data.
            Entorno.Graba("INSERT INTO DatoMensual (MensMes, MensAño, MensUtm, MensUf, MensDolar) VALUES (1, 2024, 64000, 36000, 900)");
            // MensIpc is absent, so SiFaltanCampos reports missing fields.
            Assert.True(Bd.SiFaltanCampos("DatoMensual"));
            // Only the first 35 characters are compared, exactly "ALTER TABLE DatoMensual ADD
            // MensIpc", so the column type written after them is not checked.
            Assert.Equal("ALTER TABLE DatoMensual ADD MensIpc", Bd.DevuelveStringTabla("DatoMensual", true, true).Substring(0, 35));
            using (FormConfiguracion Conf = new FormConfiguracion())
                Assert.Empty(Entorno.Mensajes(() => Entorno.Invoca(Conf, "BtnTablasBd_Click", null, EventArgs.Empty)));
            Assert.False(Bd.SiFaltanCampos("DatoMensual"));
            // The purchase and sales books outside the Tablas list are made from their layouts too.
            Entorno.Graba(Bd.DevuelveStringTabla("LIBROCOMPRAS", Modo == "SqlServer", false));
            Entorno.Graba(Bd.DevuelveStringTabla("LIBROVENTAS", Modo == "SqlServer", false));

            Entorno.Graba("INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (1, 'Banco Uno')");
            if (Modo == "SqlServer")
            {
                // A failing statement in one transaction leaves nothing behind and tells why.
                Assert.False(Bd.Graba("INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (2, 'Dos'); INSERT INTO NoExiste VALUES (1)"));
                // The reason reaches ClassParametros.Mensaje and names the table that failed.
                Assert.Contains("NoExiste", ClassParametros.Mensaje);
            }
            Assert.True(Bd.ExisteRegistro("SELECT COUNT(*) FROM Bancos WHERE BcCodigo=1"));
            // In SqlServer mode, the absence of code 2 proves the rollback. In Access mode that
            // row was never written.
            Assert.False(Bd.ExisteRegistro("SELECT COUNT(*) FROM Bancos WHERE BcCodigo=2"));
            // On the same single row with code 1, Folio gives 1 while DevMax gives 2.
            Assert.Equal(1, Bd.Folio("Bancos", "BcCodigo"));
            Assert.Equal(2, Bd.DevMax("Bancos", "BcCodigo"));
            Assert.Equal(1, Bd.TablaRegistros("Bancos", " WHERE BcCodigo=1", "BcCodigo"));
            Assert.Equal("Banco Uno", Bd.TablaConFiltro("Bancos", "SELECT * FROM Bancos").Rows[0]["BcNombre"]);
            // Totals come back typed: the SUM as a double and the COUNT as a long.
            Assert.Equal(1.0, Bd.DevTotDouble(new StringBuilder("SELECT SUM(BcCodigo) FROM Bancos")));
            Assert.Equal(1L, Bd.DevTotInt64(new StringBuilder("SELECT COUNT(*) FROM Bancos")));
        }

        [Fact]
        public void CombosListasYFormatos()
        {
            Entorno.Nuevo("Access");
            ClassBaseDatos Bd = new ClassBaseDatos();
            Entorno.Graba("INSERT INTO Ciudad (Ciudad, Nombre, Region) VALUES ('STGO', 'Santiago', '13')");
            DataTable Ciudades = Bd.TablaCombo("Ciudad", "");
            Assert.Equal("Santiago", Ciudades.Rows[0]["Nombre"]);
            // TipoDp yields rows although none are inserted here. Its second row is exactly code
            // "2" and its name.
            DataTable Tipos = Bd.TablaCombo("TipoDp", "");
            Assert.Equal(new object[] { "2", "Estacionamiento" }, Tipos.Rows[1].ItemArray);
            Assert.Equal("Santiago", Bd.NombresCbo("Ciudad", "STGO"));
            ComboBox Cbo = new ComboBox();
            Bd.LlenaCombo(ref Cbo, "Ciudad", "1", "2024");
            // LlenaCombo binds the combo with the Ciudad code column as its value.
            Assert.Equal("Ciudad", Cbo.ValueMember);

            Assert.Equal("Código", new ClassCamposDeTablas().Nombre("ACTFIJO", "AFCODIG"));
            // An unknown column gets its own name back as its caption.
            Assert.Equal("NADA", new ClassCamposDeTablas().Nombre("ACTFIJO", "NADA"));

            // Four-column layouts have no caption: the column name stays; five-column ones give theirs.
            DataGridView Grilla = new DataGridView();
            DataTable Uf = Bd.TablaConFiltro("Uf", "SELECT * FROM Uf");
            Grilla.DataSource = Uf;
            // The grid sits on a shown form because a DataGridView creates its bound columns only
            // once it has a binding context, taken from its parent form. Without that,
            // Columns["UfFecha"] would not exist.
            using (Form F = new Form())
            {
                F.Controls.Add(Grilla);
                F.Show();
                Bd.FormateaColumDatagrid("Uf", ref Grilla, Uf);
                Assert.Equal("UfFecha", Grilla.Columns["UfFecha"].HeaderText);
            }
            // The format array is read as [row, column]; position [2, 1] holds the caption "Utm".
            Assert.Equal("Utm", Bd.DevFormatoDatag("DatoMensual", Bd.TablaConFiltro("DatoMensual", "SELECT * FROM DatoMensual"))[2, 1]);

            string Texto = Path.Combine(ClassParametros.CarpetaParametros, "datos.txt");
            File.WriteAllLines(Texto, new[] { "Rut;Nombre", "1;Uno", "2;Dos" });
            // The header line is read as data, so three lines give three rows. Columns get
            // positional names, such as C1 for the second field.
            DataTable Dt = Bd.Leertxt(Texto, ';');
            Assert.Equal(3, Dt.Rows.Count);
            Assert.Equal("Dos", Dt.Rows[2]["C1"]);
            // Opening with FileShare.None throws if Leertxt left the file open, so this checks
            // that the reader released it.
            using (File.Open(Texto, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Fact]
        public void SqlGrabaEscribeCadaTipoSegunElMotor()
        {
            Subruti Sub = new Subruti();
            string[,] Datos = {
                { "A", "1,5", Sub.CampoTipo(typeof(double).ToString()) },
                { "B", "O'Hara", Sub.CampoTipo(typeof(string).ToString()) },
                { "C", "True", Sub.CampoTipo(typeof(bool).ToString()) },
                { "D", new DateTime(2024, 3, 15).ToString(), Sub.CampoTipo(typeof(DateTime).ToString()) },
                { "E", "x", Sub.CampoTipo(typeof(char).ToString()) } };
            ClassParametros.BaseDatosDefecto = "Access";
            // In Access mode, the comma decimal "1,5" is written as 1.5, the quote in O'Hara is
            // doubled, True becomes 1, and the date sits between # signs as yyyy-MM-dd.
            Assert.Equal("INSERT INTO T( A,B,C,D,E) VALUES(1.5,'O''Hara',1,#2024-03-15#,)", Sub.SqlGraba("T", Datos, "INSERT", "", true));
            ClassParametros.BaseDatosDefecto = "SqlServer";
            // SqlServer mode changes only the date, which becomes a quoted yyyyMMdd string.
            Assert.Equal("INSERT INTO T( A,B,C,D,E) VALUES(1.5,'O''Hara',1,'20240315',)", Sub.SqlGraba("T", Datos, "INSERT", "", true));
            // UPDATE and DELETE take the condition text as given and put it after the fields or
            // the table.
            Assert.Equal("UPDATE T SET A=1.5,B='O''Hara',C=1,D='20240315',E= WHERE A=1", Sub.SqlGraba("T", Datos, "UPDATE", "WHERE A=1", true));
            Assert.Equal("DELETE FROM  T WHERE A=1", Sub.SqlGraba("T", Datos, "DELETE", "WHERE A=1", true));
        }

        [Fact]
        public void DigitoVerificadorDelRut()
        {
            Subruti Sub = new Subruti();
            // The expected digits follow the modulo-11 rule. The digits of 12345678, read from the
            // right and multiplied by 2,3,4,5,6,7,2,3, sum to 138; 138 mod 11 is 6, and 11 − 6 =
            // 5.
            Assert.Equal("5", Sub.validarut(12345678));
            // 10000013 sums to 12 with remainder 1, and 11 − 1 = 10, which is written K.
            Assert.Equal("K", Sub.validarut(10000013));
            // 11111117 sums to 44 with remainder 0, and 11 − 0 = 11, which is written 0.
            Assert.Equal("0", Sub.validarut(11111117));
            // 11111111 sums to 32 with remainder 10, and 11 − 10 = 1.
            Assert.Equal("1", Sub.validarut(11111111));
        }
    }
}
