/*
 * xUnit tests that work the client and supplier form as a user would: the form is seeded and
 * shown, its controls are found by field name through Entorno.Campo, buttons are clicked and
 * private handlers are raised by name through Entorno.Invoca. Each test starts from Pantalla,
 * which gives a fresh database holding cities, comunas, banks, payment terms, hours and pay dates.
 * Carga then enters a Rut and check digit to start or load a record. Messages shown during an
 * action are gathered by Entorno.Mensajes, and saved rows are read back through ClassBaseDatos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Departamentos.Tests
{
    /// <summary>
    /// The client/supplier screen, shown, its controls and handlers reached as a user reaches them.
    /// </summary>
    public class ClientesTests
    {
        /// <summary>
        /// Writes the lookup rows the combos list, then creates and shows the form; the caller
        /// disposes it through using.
        /// </summary>
        static FormClientesProveed Pantalla(string Modo = "Access")
        {
            Entorno.Nuevo(Modo);
            // There are two cities: C1 has two comunas and C2 only M3, so a city change shows
            // whether the comuna list follows. By-name order differs from code order here (Banco
            // Dos before Banco Uno, Dia 20 before Dia 5), and the index selections below depend on
            // that.
            foreach (string Sql in new[] {
                "INSERT INTO Ciudad (Ciudad, Nombre, Region) VALUES ('C1', 'Santiago', '13')",
                "INSERT INTO Ciudad (Ciudad, Nombre, Region) VALUES ('C2', 'Valparaiso', '5')",
                "INSERT INTO Comuna (Comuna, Nombre, Ciudad) VALUES ('M1', 'Providencia', 'C1')",
                "INSERT INTO Comuna (Comuna, Nombre, Ciudad) VALUES ('M2', 'Nunoa', 'C1')",
                "INSERT INTO Comuna (Comuna, Nombre, Ciudad) VALUES ('M3', 'Vina', 'C2')",
                "INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (1, 'Banco Uno')",
                "INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (2, 'Banco Dos')",
                "INSERT INTO CondPago (CpCodigo, CpNombre, CpPlazo) VALUES ('30', 'A 30 dias', 30)",
                "INSERT INTO CondPago (CpCodigo, CpNombre, CpPlazo) VALUES ('60', 'A 60 dias', 60)",
                "INSERT INTO HorarioTabla (HCodigo, HDescripcion) VALUES ('AM', 'Mañana')",
                "INSERT INTO HorarioTabla (HCodigo, HDescripcion) VALUES ('PM', 'Tarde')",
                "INSERT INTO FechaPago (FecPagoCodigo, FecPagoNombre) VALUES ('F5', 'Dia 5')",
                "INSERT INTO FechaPago (FecPagoCodigo, FecPagoNombre) VALUES ('F20', 'Dia 20')" })
                Entorno.Graba(Sql);
            // The rows are written before the form is created, so they are already present
            // whenever it lists them.
            FormClientesProveed F = new FormClientesProveed("", "");
            // Showing the form creates its handles and binding contexts, which SelectedValue on
            // the combos and the tab handlers need.
            F.Show();
            return F;
        }

        /// <summary>
        /// Short form of Entorno.Campo, which finds one of the form's controls by its field name.
        /// </summary>
        static T C<T>(Form F, string Nombre) { return Entorno.Campo<T>(F, Nombre); }

        /// <summary>
        /// A click on a button, on its tab brought to the front first as a user does.
        /// </summary>
        static void Clic(Form F, string Boton)
        {
            // PerformClick does nothing on a button that cannot be selected. A button on a tab
            // page that is not in front is not visible, so the page holding it is selected first.
            Button B = C<Button>(F, Boton);
            Control Pagina = B.Parent;
            while (Pagina != null && !(Pagina is TabPage)) Pagina = Pagina.Parent;
            if (Pagina != null) ((TabControl)Pagina.Parent).SelectedTab = (TabPage)Pagina;
            B.PerformClick();
        }

        /// <summary>
        /// Sets the Rut and digit, then raises the digit box's leave handler, which checks the pair
        /// and loads any stored record. Returns the messages shown, which are empty when the digit
        /// is right.
        /// </summary>
        static List<string> Carga(FormClientesProveed F, string Rut, string Dv)
        {
            C<TextBox>(F, "texRut").Text = Rut;
            C<TextBox>(F, "texDv").Text = Dv;
            return Entorno.Mensajes(() => Entorno.Invoca(F, "texDv_Leave", F, EventArgs.Empty));
        }

        [Fact]
        public void GrabaYCargaUnProveedorConSusListas()
        {
            using (FormClientesProveed F = Pantalla())
            {
                // 4 is the wrong digit for 12345678, so the handler names the correct one, 5. With
                // 5, nothing is shown.
                Assert.Equal(new[] { "Rut erroneo, digito correcto es 5" }, Carga(F, "12345678", "4"));
                Assert.Empty(Carga(F, "12345678", "5"));
                C<TextBox>(F, "texNombre").Text = "ACME";
                C<RadioButton>(F, "radioProveed").Checked = true;
                ComboBox Ciudad = C<ComboBox>(F, "comboCiudad");
                Ciudad.SelectedValue = "C2";
                // The comuna list is refilled by the drop-down close handler, which setting
                // SelectedValue does not raise. C2 has one comuna, M3.
                Entorno.Invoca(F, "comboCiudad_DropDownClosed", F, EventArgs.Empty);
                Assert.Equal(1, C<ComboBox>(F, "comboComuna").Items.Count);
                // Indexes follow each combo's own order: index 0 of the banks is Banco Dos, and
                // index 1 of the pay dates is Dia 5, as the later reads confirm.
                C<ComboBox>(F, "comboBanco").SelectedIndex = 0;
                C<ComboBox>(F, "comboCondPago").SelectedIndex = 1;
                C<ComboBox>(F, "comboFpago").SelectedIndex = 2;
                C<ComboBox>(F, "comboFechPago").SelectedIndex = 1;
                C<ComboBox>(F, "comboHorPago").SelectedIndex = 1;
                Assert.Equal("Dia 5", C<ComboBox>(F, "comboFechPago").Text);
                C<CheckBox>(F, "checkCobSuc").Checked = true;
                C<TextBox>(F, "texVilla").Text = "Villa Uno";
                C<TextBox>(F, "texLineaCredito").Text = "500";
                // The save also clears the screen, which is checked next.
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnGrabar")));
                // The next client starts from an empty screen.
                Assert.Equal(new object[] { "", "", "0", "C1", "M2", false }, new object[] { C<TextBox>(F, "texNombre").Text, C<TextBox>(F, "texVilla").Text,
                    C<TextBox>(F, "texLineaCredito").Text, C<ComboBox>(F, "comboCiudad").SelectedValue, C<ComboBox>(F, "comboComuna").SelectedValue, C<RadioButton>(F, "radioProveed").Checked });

                // The stored row holds the city and comuna names, not only their codes.
                DataRow Dr = new ClassBaseDatos().TablaConFiltro("Clientes", "SELECT * FROM Clientes").Rows[0];
                Assert.Equal("Valparaiso", Dr["CCiudadNombre"]);
                Assert.Equal("Vina", Dr["CComunaNombre"]);
                // The payment form is stored as "3" for combo index 2.
                Assert.Equal("3", Dr["CFpago"]);

                // Loaded after another city's comunas were listed.
                C<ComboBox>(F, "comboCiudad").SelectedValue = "C1";
                Entorno.Invoca(F, "comboCiudad_DropDownClosed", F, EventArgs.Empty);
                Assert.Empty(Carga(F, "12345678", "5"));
                Assert.Equal("ACME", C<TextBox>(F, "texNombre").Text);
                Assert.True(C<RadioButton>(F, "radioProveed").Checked);
                Assert.Equal("C2", C<ComboBox>(F, "comboCiudad").SelectedValue);
                Assert.Equal("M3", C<ComboBox>(F, "comboComuna").SelectedValue);
                // Each combo is restored from its stored code, whatever index it was picked by.
                Assert.Equal("Banco Dos", C<ComboBox>(F, "comboBanco").Text);
                Assert.Equal("A 60 dias", C<ComboBox>(F, "comboCondPago").Text);
                Assert.Equal("Depósito", C<ComboBox>(F, "comboFpago").Text);
                Assert.Equal("Dia 5", C<ComboBox>(F, "comboFechPago").Text);
                Assert.Equal("Tarde", C<ComboBox>(F, "comboHorPago").Text);
                Assert.True(C<CheckBox>(F, "checkCobSuc").Checked);
                // Saving the loaded record again, on a Rut that already exists, still succeeds.
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnGrabar")));
            }
        }

        [Theory]
        [InlineData("Access")]
        [InlineData("SqlServer")]
        public void UnNombreVacioNoSeGraba(string Modo)
        {
            using (FormClientesProveed F = Pantalla(Modo))
            {
                // 11111111-1 is a valid pair, so only the empty name can make the save fail.
                Carga(F, "11111111", "1");
                Assert.Equal(new[] { "Existen datos erroneos" }, Entorno.Mensajes(() => Clic(F, "btnGrabar")));
                // Nothing is written after the failed save.
                Assert.Empty(new ClassBaseDatos().TablaConFiltro("Clientes", "SELECT * FROM Clientes").Rows);
                // A paternal surname alone is enough for the save to pass.
                C<TextBox>(F, "texApPaterno").Text = "Rojas";
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnGrabar")));
                Assert.Single(new ClassBaseDatos().TablaConFiltro("Clientes", "SELECT * FROM Clientes").Rows);
                // The search built by DevSqlLike for "ROJ" finds the client saved as Rojas, in
                // both modes.
                Assert.Single(new ClassBaseDatos().TablaConFiltro("Clientes", new ClassBaseDatos().DevSqlLike("Clientes", false, "ROJ")).Rows);
            }
        }

        [Fact]
        public void LaAyudaBuscaPorNombreYPorRutYDevuelveElCliente()
        {
            using (FormClientesProveed F = Pantalla())
            {
                // Two clients are saved the way a user does; their messages are gathered and
                // ignored.
                foreach (string[] Cliente in new[] { new[] { "12345678", "5", "ACME" }, new[] { "11111111", "1", "BETA" } })
                {
                    Carga(F, Cliente[0], Cliente[1]);
                    C<TextBox>(F, "texNombre").Text = Cliente[2];
                    Entorno.Mensajes(() => Clic(F, "btnGrabar"));
                }
                FormAyudaClieProveed Ayuda = new FormAyudaClieProveed(false);
                // The help form gets F as owner, and the later cell click sends the chosen client
                // back to F.
                Ayuda.Show(F);
                DataGridView Grilla = Entorno.Campo<DataGridView>(Ayuda, "dataGridView1");
                Entorno.Campo<TextBox>(Ayuda, "texNombre").Text = "AC";
                // The text "AC" plus the key m is searched as "ACm", which only ACME matches, so
                // the handler counts the key being pressed as well as the box's text.
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('m'));
                Assert.Single(Grilla.Rows);
                // Back to two characters: the whole list; a wildcard typed is looked for as itself.
                Entorno.Campo<TextBox>(Ayuda, "texNombre").Text = "ACM";
                // A backspace drops the last character: "ACM" becomes "AC", two characters, which
                // lists every client.
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('\b'));
                Assert.Equal(2, Grilla.Rows.Count);
                Entorno.Invoca(Ayuda, "texNombre_KeyPress", Ayuda, new KeyPressEventArgs('*'));
                // "ACM*" finds nothing, so the asterisk is not taken as a wildcard.
                Assert.Empty(Grilla.Rows);
                // A backspace on "1112" searches "111".
                Entorno.Campo<TextBox>(Ayuda, "texRut").Text = "1112";
                // "1112" less one character is "111", which matches only 11111111.
                Entorno.Invoca(Ayuda, "texRut_KeyPress", Ayuda, new KeyPressEventArgs('\b'));
                Assert.Single(Grilla.Rows);
                Assert.Equal("Rut", Grilla.Columns["CRut"].HeaderText);
                // Clicking row 0, now BETA, fills the owner form's Rut, digit and name.
                Entorno.Mensajes(() => Entorno.Invoca(Ayuda, "dataGridView1_CellClick", Grilla, new DataGridViewCellEventArgs(0, 0)));
                Assert.Equal("11111111", C<TextBox>(F, "texRut").Text);
                Assert.Equal("1", C<TextBox>(F, "texDv").Text);
                Assert.Equal("BETA", C<TextBox>(F, "texNombre").Text);

                // BETA was saved without choosing supplier, so it loads as a client.
                Assert.True(C<RadioButton>(F, "radioCliente").Checked);
                Clic(F, "btnCopiaClie");
                // The copy button carries the name into the contact box, which is compared
                // trimmed.
                Assert.Equal("BETA", C<TextBox>(F, "texContNombre").Text.Trim());
            }
        }

        [Fact]
        public void Sucursales()
        {
            using (FormClientesProveed F = Pantalla())
            {
                // A client is loaded before the branch tab is entered, so the branch belongs to
                // that Rut.
                Carga(F, "12345678", "5");
                Entorno.Invoca(F, "tabSucursales_Enter", F, EventArgs.Empty);
                C<TextBox>(F, "texSucCodigo").Text = "S1";
                Entorno.Invoca(F, "texSucCodigo_Leave", F, EventArgs.Empty);
                C<TextBox>(F, "texSucNombre").Text = "Casa Matriz";
                C<ComboBox>(F, "comboSucCiudad").SelectedValue = "C2";
                // The close handler refills the branch comunas; with C2, M3 is the only one, and
                // it is what gets saved.
                Entorno.Invoca(F, "comboSucCiudad_DropDownClosed", F, EventArgs.Empty);
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnSucGrabar")));
                DataGridView Grilla = C<DataGridView>(F, "dataGridView1");
                Assert.Single(Grilla.Rows);
                // The grid shows the names of the city and comuna, not their codes.
                Assert.Equal("Valparaiso", Grilla.Rows[0].Cells["SucCiudadNombre"].Value);
                Assert.Equal("Vina", Grilla.Rows[0].Cells["SucComunaNombre"].Value);

                // The name is blanked and the city changed before the row is clicked, so every
                // value read back must come from the stored branch, including the comuna list of
                // C2.
                C<TextBox>(F, "texSucNombre").Text = "";
                C<ComboBox>(F, "comboSucCiudad").SelectedValue = "C1";
                Entorno.Invoca(F, "comboSucCiudad_DropDownClosed", F, EventArgs.Empty);
                Entorno.Invoca(F, "dataGridView1_CellClick", Grilla, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("Casa Matriz", C<TextBox>(F, "texSucNombre").Text);
                Assert.Equal("C2", C<ComboBox>(F, "comboSucCiudad").SelectedValue);
                Assert.Equal("M3", C<ComboBox>(F, "comboSucComuna").SelectedValue);
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnSucGrabar")));
                C<TextBox>(F, "texSucCodigo").Text = "S1";
                // Leaving the code box on an existing code reloads that branch.
                Entorno.Invoca(F, "texSucCodigo_Leave", F, EventArgs.Empty);
                Assert.Equal("Casa Matriz", C<TextBox>(F, "texSucNombre").Text);
            }
        }

        [Fact]
        public void Contactos()
        {
            using (FormClientesProveed F = Pantalla())
            {
                // Entering the tab before any client is loaded does not fail.
                Entorno.Invoca(F, "tabContactos_Enter", F, EventArgs.Empty);
                Carga(F, "12345678", "5");
                // Branches are written straight to the table after the client is loaded. Entering
                // the tab again lists them in the branch combo.
                Entorno.Graba("INSERT INTO Sucursal (SucRut, SucCodigo, SucNombre) VALUES (12345678, 'S1', 'Casa Matriz')");
                Entorno.Graba("INSERT INTO Sucursal (SucRut, SucCodigo, SucNombre) VALUES (12345678, 'S2', 'Bodega')");
                TabPage Pagina = C<TabPage>(F, "tabContactos");
                ((TabControl)Pagina.Parent).SelectedTab = Pagina;
                Entorno.Invoca(F, "tabContactos_Enter", F, EventArgs.Empty);
                ComboBox Sucursal = C<ComboBox>(F, "comboContSucursal");
                // Ana goes to branch S2 and Luis to S1, saved in that order.
                foreach (string[] Contacto in new[] { new[] { "Ana", "S2" }, new[] { "Luis", "S1" } })
                {
                    C<TextBox>(F, "texContNombre").Text = Contacto[0];
                    C<TextBox>(F, "texContCargo").Text = "Compras";
                    Sucursal.SelectedValue = Contacto[1];
                    Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnContGrabar")));
                }
                DataGridView Grilla = C<DataGridView>(F, "dataGridContactos");
                Assert.Equal(2, Grilla.Rows.Count);
                // Row 0 is Ana: her position and branch S2 come back. Editing the position and
                // saving updates her row and keeps S2.
                Entorno.Invoca(F, "dataGridContactos_CellClick", Grilla, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("Compras", C<TextBox>(F, "texContCargo").Text.Trim());
                Assert.Equal("S2", Sucursal.SelectedValue);
                C<TextBox>(F, "texContCargo").Text = "Gerente";
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnContGrabar")));
                DataTable Ana = new ClassBaseDatos().TablaConFiltro("Contactos", "SELECT * FROM Contactos WHERE ConNombre='Ana'");
                Assert.Equal("S2", Ana.Rows[0]["ConSuc"].ToString().Trim());

                // With the boxes empty after a save, Eliminar deletes nothing.
                Assert.Empty(Entorno.Mensajes(() => Clic(F, "btnContEliminar")));
                // Row 1 is Luis; after this click, Eliminar deletes him and says so.
                Entorno.Invoca(F, "dataGridContactos_CellClick", Grilla, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(new[] { "registro eliminado" }, Entorno.Mensajes(() => Clic(F, "btnContEliminar")));
                // The grid and the table each keep one row, Ana.
                Assert.Single(Grilla.Rows);
                DataTable Quedan = new ClassBaseDatos().TablaConFiltro("Contactos", "SELECT * FROM Contactos");
                Assert.Single(Quedan.Rows);
                Assert.Equal("Ana", Quedan.Rows[0]["ConNombre"].ToString().Trim());

                // The second mobile is saved; the fields left unset save empty.
                Assert.True(new ClassContactos { C_ConRut = 12345678, C_ConNombre = "Eva", C_ConCelular2 = "987654321" }.Graba());
                DataTable Eva = new ClassBaseDatos().TablaConFiltro("Contactos", "SELECT * FROM Contactos WHERE ConNombre='Eva'");
                Assert.Equal("987654321", Eva.Rows[0]["ConCelular2"].ToString().Trim());
            }
        }

        [Fact]
        public void ContactosEnSqlServer()
        {
            using (FormClientesProveed F = Pantalla("SqlServer"))
            {
                Carga(F, "12345678", "5");
                Entorno.Invoca(F, "tabContactos_Enter", F, EventArgs.Empty);
                C<TextBox>(F, "texContNombre").Text = "Ana";
                C<TextBox>(F, "texContCargo").Text = "Compras";
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnContGrabar")));
                // In SqlServer mode, a save after clicking the row changes that contact: one row
                // remains, holding Gerente.
                Entorno.Invoca(F, "dataGridContactos_CellClick", C<DataGridView>(F, "dataGridContactos"), new DataGridViewCellEventArgs(0, 0));
                C<TextBox>(F, "texContCargo").Text = "Gerente";
                Assert.Equal(new[] { "Grabación exitosa" }, Entorno.Mensajes(() => Clic(F, "btnContGrabar")));
                DataTable Dt = new ClassBaseDatos().TablaConFiltro("Contactos", "SELECT * FROM Contactos");
                Assert.Single(Dt.Rows);
                Assert.Equal("Gerente", Dt.Rows[0]["ConCargo"].ToString().Trim());
            }
        }

        [Fact]
        public void CargaMasivaDesdeExcel()
        {
            using (FormClientesProveed F = Pantalla())
            {
                // A workbook with a header row and two clients whose Rut has no digit column. The
                // second client has an empty mobile and mail.
                string Archivo = Excel.Crea(Path.Combine(ClassParametros.CarpetaParametros, "c.xlsx"), "Hoja1",
                    new[] { "Rut", "Cliente", "Direccion", "Comuna", "Celular", "Mail" },
                    new object[] { 12345678, "Uno Ltda", "Calle 1", "Providencia", "912345678", "uno@x.cl" },
                    new object[] { 10000013, "Dos SpA", "Calle 2", "Nunoa", "", "" });
                C<TextBox>(F, "texArchivo").Text = Archivo;
                // No message is shown, and both rows are written.
                Assert.Empty(Entorno.Mensajes(() => Clic(F, "btnGrabaCarga")));
                DataTable Dt = new ClassBaseDatos().TablaConFiltro("Clientes", "SELECT * FROM Clientes ORDER BY CRut");
                Assert.Equal(2, Dt.Rows.Count);
                // Ordered by Rut, 10000013 comes first. Its digit K and the 5 of 12345678 were
                // worked out during the load, and the comuna name is stored as given.
                Assert.Equal("K", Dt.Rows[0]["CDv"]);
                Assert.Equal("Nunoa", Dt.Rows[0]["CComunaNombre"]);
                Assert.Equal("5", Dt.Rows[1]["CDv"]);
                Assert.Equal("Uno Ltda", Dt.Rows[1]["CNombreRs"]);
            }
        }
    }
}
