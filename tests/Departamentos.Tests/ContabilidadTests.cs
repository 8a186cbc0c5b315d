/*
 * xUnit tests of the accounting classes: cost centres and their families, month closes, the bank
 * book on both engines, card-payment accounts per branch, and the filling of account and centre
 * names in a grid. Objects are filled through their properties, saved with Graba and read back
 * with Recupera or list methods, so each assertion checks that a value survives the trip through
 * the table. Dbf.Crea writes a second table into the folder Entorno.Nuevo returns, and the methods
 * given a true flag read from it.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Departamentos.Tests
{
    public class ContabilidadTests
    {
        [Fact]
        public void CentrosDeCosto()
        {
            // Keeps the folder where Dbf.Crea later writes the CECOSTO table.
            string Carpeta = Entorno.Nuevo("Access");
            // Two top families, each holding one family: 1 Obras holds 10 Torres, and 2 Ventas
            // holds 20 Casas. C_Tabla picks the table a save goes to.
            ClassCcosto G = new ClassCcosto { C_Tabla = "CentroGranFam", C_CcGranFamCodigo = 1, C_CcGranFamNombre = "Obras" };
            Assert.True(G.Graba(false));
            ClassCcosto F = new ClassCcosto { C_Tabla = "CentroFamilia", C_CcFamCodigo = 10, C_CcFamNombre = "Torres", C_CcGranFamCodigo = 1 };
            Assert.True(F.Graba(false));
            Assert.True(new ClassCcosto { C_Tabla = "CentroGranFam", C_CcGranFamCodigo = 2, C_CcGranFamNombre = "Ventas" }.Graba(false));
            Assert.True(new ClassCcosto { C_Tabla = "CentroFamilia", C_CcFamCodigo = 20, C_CcFamNombre = "Casas", C_CcGranFamCodigo = 2 }.Graba(false));
            // With no C_Tabla set, the object saves a cost centre, here 15 under family 10.
            ClassCcosto C = new ClassCcosto { C_CcCodigo = 15, C_CcNombre = "Bodega", C_CcEncargado = "Ana", C_CcCorreo = "", C_CcCierre = true, C_CcFamCodigo = 10 };
            Assert.True(C.Graba(false));

            ClassCcosto L = new ClassCcosto { C_CcCodigo = 15 };
            // Only the code is set, and Recupera fills in the rest.
            L.Recupera();
            Assert.Equal("Bodega", L.C_CcNombre);
            Assert.True(L.C_CcCierre);
            // C_CcDt also carries the top family, 1, reached through family 10.
            Assert.Equal(1, L.C_CcDt.Rows[0]["CcGranFamCodigo"]);
            Assert.Single(L.RecuperaToda(false).Rows);
            Assert.Equal("Bodega", L.RecuperaCbo().Rows[0]["CcNombre"]);
            // Des joins the code and name with a space.
            Assert.Equal("15 Bodega", L.RecuperaCboCc(false).Rows[0]["Des"]);
            // Name searches match regardless of case, as "bod" and "TOR" show.
            Assert.Single(L.RecuAyuda("CentroCosto", false, "bod").Rows);
            Assert.Single(L.RecuAyuda("CentroFamilia", false, "TOR").Rows);
            Assert.Equal("Torres", L.DevuelveNombre("CentroFamilia", "10"));
            // A code that is not found gives "No existe".
            Assert.Equal("No existe", L.DevuelveNombre("CentroCosto", "99"));

            // The legacy CECOSTO row has code 7 and a name with a trailing space. Read with the
            // flag true, the name comes back trimmed and the code stays a double, 7.0.
            Dbf.Crea(Carpeta, "CREATE TABLE CECOSTO (COSCODI DOUBLE, COSNOMB CHAR(30))", "INSERT INTO CECOSTO VALUES (7, 'Antigua ')");
            Assert.Equal("7 Antigua", L.RecuperaCboCc(true).Rows[0]["Des"]);
            DataTable Dbfs = L.RecuperaToda(true);
            Assert.Equal(7.0, Dbfs.Rows[0]["CcCodigo"]);
            Assert.Equal("Antigua", Dbfs.Rows[0]["CcNombre"]);

            // Deletes centre 15, the code L holds.
            Assert.True(L.Elimina());
            Assert.Empty(L.RecuperaToda(false).Rows);

            // Each load reads the record asked for, and a centre keeps its family through a save.
            ClassCcosto Fa = new ClassCcosto { C_Tabla = "CentroFamilia", C_CcFamCodigo = 20 };
            // Fresh objects that hold only a key each load their own record.
            Fa.Recupera();
            ClassCcosto Gr = new ClassCcosto { C_Tabla = "CentroGranFam", C_CcGranFamCodigo = 2 };
            Gr.Recupera();
            Assert.Equal(new[] { "Casas", "Ventas" }, new[] { Fa.C_CcFamNombre, Gr.C_CcGranFamNombre });
            // Centres 7, 15 and 30, all under family 20.
            foreach (int Codigo in new[] { 7, 15, 30 })
                Assert.True(new ClassCcosto { C_CcCodigo = Codigo, C_CcNombre = "Casa", C_CcEncargado = "", C_CcCorreo = "", C_CcFamCodigo = 20 }.Graba(false));
            ClassCcosto Ce = new ClassCcosto { C_CcCodigo = 7 };
            // Loading 7 brings family 20, and saving a changed name keeps it in the table.
            Ce.Recupera();
            Assert.Equal(20, Ce.C_CcFamCodigo);
            Ce.C_CcNombre = "Casa Uno";
            Assert.True(Ce.Graba(false));
            Assert.Equal(20, Convert.ToInt32(new ClassBaseDatos().TablaConFiltro("CentroCosto", "SELECT * FROM CentroCosto WHERE CcCodigo=7").Rows[0]["CcFamCodigo"]));
            // The help list by code sees 7, 15 and 30 as Jet does: "0" finds 30 alone.
            DataTable Ayuda = L.RecuAyuda("CentroCosto", true, "0");
            Assert.Equal(30, Convert.ToInt32(((DataRow)Assert.Single(Ayuda.Rows))[0]));
            // A delete needs the code alone.
            Assert.True(new ClassCcosto { C_CcCodigo = 30 }.Elimina());
            Assert.Empty(L.RecuAyuda("CentroCosto", true, "0").Rows);
        }

        [Fact]
        public void CierreDeMeses()
        {
            Entorno.Nuevo("Access");
            // The Cierre table is dropped, yet each Graba below still succeeds.
            Entorno.Graba("DROP TABLE Cierre");
            ClassCierre C = new ClassCierre();
            // Module names map to numbers, and only "14 Ter" is closed by year.
            Assert.Equal(1, C.Modulo("Compras"));
            Assert.Equal(8, C.Modulo("14 Ter"));
            Assert.True(C.AnualModulos("14 Ter"));
            Assert.False(C.AnualModulos("Compras"));
            C.CieEmpresa_ = 1; C.CieAño_ = 2024; C.CieMes_ = 3; C.CieModulo_ = C.Modulo("Compras");
            // Closes March 2024 for Compras, module 1, so that month is shut and April stays open.
            // Abierto takes the year, month and module number.
            Assert.True(C.Graba());
            Assert.False(C.Abierto(2024, 3, 1));
            Assert.True(C.Abierto(2024, 4, 1));
            C.CieEstado_ = false;
            // Saving again with the state false reopens March.
            Assert.True(C.Graba());
            Assert.True(C.Abierto(2024, 3, 1));

            // An annual close, then a monthly one, on the same object.
            C.CieModulo_ = C.Modulo("14 Ter");
            // Two more closes on the same object: 14 Ter by year, then Ventas for month 5.
            Assert.True(C.Graba());
            C.CieModulo_ = C.Modulo("Ventas"); C.CieMes_ = 5;
            Assert.True(C.Graba());
            DataTable Dt = new ClassBaseDatos().TablaConFiltro("Cierre", "SELECT * FROM Cierre ORDER BY CieModulo");
            // Four saves leave three rows, so the reopening updated the Compras row. Ordered by
            // module, only the last row, 14 Ter at 8, is annual.
            Assert.Equal(new[] { false, false, true }, new[] { 0, 1, 2 }.Select(i => Convert.ToBoolean(Dt.Rows[i]["CieEsAnual"])));
        }

        /// <summary>
        /// The second argument is the date literal each engine takes, formatted into the movements
        /// below.
        /// </summary>
        [Theory]
        [InlineData("Access", "#{0:yyyy-MM-dd}#")]
        [InlineData("SqlServer", "'{0:yyyyMMdd}'")]
        public void LibroBanco(string Modo, string Fecha)
        {
            Entorno.Nuevo(Modo);
            // Matches the cbtEmpresa value written in every movement below.
            ClassParametros.RutCliente = 76000000;
            Entorno.Graba("INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (12, 'Banco Estado')");
            // Both engines compare and sort text without regard to case.
            Entorno.Graba("INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (13, 'BCI')");
            Entorno.Graba("INSERT INTO Bancos (BcCodigo, BcNombre) VALUES (14, 'Santander')");
            ClassBaseDatos Bd = new ClassBaseDatos();
            // Case-blind order puts BCI between Banco Estado and Santander, since "banco" sorts
            // before "bci". Ordinal order would put "BCI" first, because C comes before a.
            Assert.Equal(new[] { "Banco Estado", "BCI", "Santander" }, Bd.TablaCombo("Bancos", "").Rows.Cast<DataRow>().Select(r => r["BcNombre"].ToString()));
            Assert.Single(Bd.TablaConFiltro("Bancos", "SELECT * FROM Bancos WHERE BcNombre='santander'").Rows);
            Entorno.Graba("INSERT INTO PLCUENT (PCTCODI, PCTNOMB) VALUES (1101, 'Banco cuenta corriente')");
            ClassLibroBanco B = new ClassLibroBanco(false) { BcNroCta_ = "123-4", BcEjecutivo_ = "Luis", BcTelefono_ = "", BcCorreo_ = "", BcDireccion_ = "", BcComuna_ = "", Bcsucursal_ = "Centro", BcCodigo_ = 12, BcCtaContable_ = 1101 };
            Assert.True(B.Graba());
            ClassLibroBanco L = new ClassLibroBanco(false) { BcCtaContable_ = 1101 };
            // Loaded by its ledger account alone.
            L.RecuperaCta();
            Assert.Equal("123-4", L.BcNroCta_);
            Assert.Equal("Banco Estado", L.RecuperaCuentas().Rows[0]["BancoNomb"]);
            Assert.Equal("1101 Banco cuenta corriente", L.BcosCtaContable().Rows[0]["Des"]);
            // "110" finds the single account, 1101.
            Assert.Single(Bd.TablaConFiltro("PLCUENT", Bd.DevSqlLike("PLCUENT", true, "110")).Rows);

            // Placeholders: {0} table, {1} type, {2} number, {3} both dates, {4} debit, {5}
            // credit, {6} name, {7} document, {8} statement.
            string Mov = "INSERT INTO {0} (cbtCliente,cbtEmpresa,cbtAño,cbtTipo,cbtNumero,cbtCuenta,cbtCcosto,cbtFechaEmi,cbtFechaVen,cbtDebe,cbtHaber,cbtMoneda,cbtDebeUf,cbtHaberUf,cbtValorUf,cbtGlosa,cbtGlosaGral,cbtNombre,cbtRut,cbtDocum,cbtDocuTipo,cbtLinea,cbtCartola) VALUES (0,76000000,2024,{1},{2},1101,0,{3},{3},{4},{5},0,0,0,0,'','','{6}',0,{7},0,1,{8})";
            // A 1000 deposit with no statement, then a 300 payment and a 200 cheque from the year
            // before, both already on statement 1.
            Entorno.Graba(string.Format(Mov, "Comprobantes", 1, 10, string.Format(Fecha, new DateTime(2024, 3, 5)), 1000, 0, "DEPOSITO CLIENTE", 555, 0));
            Entorno.Graba(string.Format(Mov, "Comprobantes", 2, 11, string.Format(Fecha, new DateTime(2024, 3, 6)), 0, 300, "PAGO PROVEEDOR", 1234567, 1));
            Entorno.Graba(string.Format(Mov, "CompNoConcil", 2, 5, string.Format(Fecha, new DateTime(2023, 12, 28)), 0, 200, "CHEQUE ANTIGUO", 77, 1));
            L.Año_ = "2024";
            L.Cartola_ = 1;
            // All three movements come back, including the 2023 one from CompNoConcil.
            Assert.Equal(3, L.RecuperaMovtos().Rows.Count);
            Assert.Equal("cbtDocum", L.DtMov_.Columns[0].ColumnName);
            L.Mostrar_ = new[] { false, true, false };
            Assert.Single(L.RecuperaMovtos().Rows);
            L.Mostrar_ = new[] { false, false, true };
            DataTable Conc = L.RecuperaMovtos();
            // The third flag gives 2, the number of movements written with statement 1.
            Assert.Equal(2, Conc.Rows.Count);

            // The first movement goes on statement 2: statements come with their running balance.
            L.Mostrar_ = new[] { true, false, false };
            L.Cartola_ = 2;
            // Movement 10, the 1000 deposit, goes onto statement 2.
            Assert.True(L.GrabaCartola(L.RecuperaMovtos().Select("cbtNumero=10")[0]));
            L.CartConciliadas();
            DataTable Cartolas = L.DsCartsConc_.Tables["Cartolas"];
            Assert.Equal(2, Cartolas.Rows.Count);
            // These balances fit a running total of credit minus debit: statement 1 holds 300 +
            // 200 = 500 of credit, and statement 2 adds a 1000 debit, giving 500 − 1000 = −500.
            Assert.Equal(500L, Cartolas.Rows[0]["Saldo"]);
            Assert.Equal(-500L, Cartolas.Rows[1]["Saldo"]);
            // Statement 1 prints its two movements.
            Assert.Equal(2, L.MovConcImpresion(1).Rows.Count);
            if (Modo == "Access")
            {
                // A movement with no document prints too.
                Entorno.Graba(string.Format(Mov, "CompNoConcil", 2, 6, string.Format(Fecha, new DateTime(2023, 12, 29)), 0, 100, "SIN DOCUMENTO", "NULL", 1));
                // A NULL document prints as cheque 0.
                Assert.Equal(0, L.MovConcImpresion(1).Select("NOMBRE='SIN DOCUMENTO'")[0]["CHEQUE"]);
            }

            // A legacy BANCO row marks the movement it matches (by the last five digits of a long cheque).
            DataTable Banco = new DataTable();
            foreach (string Col in new[] { "CARTOL", "MOVIMI", "DEPOSI", "GIROS", "CHEQUE", "NOMBRE" }) Banco.Columns.Add(Col);
            // Two rows for statement 3 that name movement 11, the 300 payment with document
            // 1234567.
            Banco.Rows.Add("3", "11", "0", "300", "99", "PROVEEDOR");
            Banco.Rows.Add("3", "11", "0", "300", "34567", "PROVEEDOR");
            Assert.True(L.GrabaCartoladBF(Banco.Rows[0]));
            // Cheque 99 matches no document, so nothing is reconciled on statement 3, although the
            // call returned true.
            Assert.Empty(L.MovConcil(3).Rows);
            Assert.True(L.GrabaCartoladBF(Banco.Rows[1]));
            // 34567 is the last five digits of 1234567, so this row marks the payment.
            Assert.Single(L.MovConcil(3).Rows);
            Banco.Rows[0]["DEPOSI"] = "x";
            // A deposit that is not a number makes the save fail.
            Assert.False(L.GrabaCartoladBF(Banco.Rows[0]));
        }

        [Fact]
        public void Transbank()
        {
            Entorno.Nuevo("Access");
            // Branch 2 takes its name from the cost centre with the same code.
            Entorno.Graba("INSERT INTO CentroCosto (CcCodigo, CcNombre) VALUES (2, 'Sucursal Centro')");
            ClassTransbank T = new ClassTransbank { TbEmpresa_ = 1, TbSucursal_ = 2, TbCtaEfec_ = 1101, TbCtaBco_ = 1102, TbCtaTdebito_ = 1103, TbCtaTcredito_ = 1104, TbCtaTComision_ = 1105, TbCtaCredito_ = 1106, TbCtaClieFact_ = 1107, TbCtaClieBole_ = 1108 };
            Assert.True(T.Graba());
            Assert.True(new ClassTransbank { TbEmpresa_ = 1, TbSucursal_ = 3, TbCtaEfec_ = 2101 }.Graba());
            ClassTransbank L = new ClassTransbank { TbEmpresa_ = 1, TbSucursal_ = 2 };
            Func<ClassTransbank, int[]> Cuentas = X => new[] { X.TbCtaEfec_, X.TbCtaBco_, X.TbCtaTdebito_, X.TbCtaTcredito_, X.TbCtaTComision_, X.TbCtaCredito_, X.TbCtaClieFact_, X.TbCtaClieBole_ };
            // Loaded by company and branch; all eight accounts match those saved for branch 2.
            L.Recupera();
            Assert.Equal(Cuentas(T), Cuentas(L));
            Assert.True(L.Existe());
            ClassTransbank S = new ClassTransbank { TbEmpresa_ = 1 };
            // With only the company set, RecuperaSuc lists both branches and leaves the accounts
            // of branch 2 in the object.
            DataTable Suc = S.RecuperaSuc();
            Assert.Equal(Cuentas(T), Cuentas(S));
            Assert.Equal(2, Suc.Rows.Count);
            Assert.Equal("Sucursal Centro", Suc.Rows[0]["Nombre"]);
            Assert.Equal("Sucursal Centro", L.RecupCbo().Rows[0]["Des"]);
            Assert.True(L.Elimina());
            // After the delete, the branch no longer exists.
            Assert.False(L.Existe());
        }

        [Fact]
        public void CuentasYCentrosEnUnaGrilla()
        {
            string Carpeta = Entorno.Nuevo("Access");
            Entorno.Graba("INSERT INTO PLCUENT (PCTCODI, PCTNOMB) VALUES (1101, 'Caja')");
            Entorno.Graba("INSERT INTO CentroCosto (CcCodigo, CcNombre) VALUES (2, 'Centro')");
            // A legacy PLCUENT gives 1101 a different name, which is read only when the last flag
            // is true.
            Dbf.Crea(Carpeta, "CREATE TABLE PLCUENT (PCTCODI DOUBLE, PCTNOMB CHAR(30))", "INSERT INTO PLCUENT VALUES (1101, 'Caja antigua')");
            DataTable Dt = new DataTable();
            Dt.Columns.Add("Cta", typeof(int)); Dt.Columns.Add("Nombre"); Dt.Columns.Add("Cc", typeof(int)); Dt.Columns.Add("CcNombre");
            Dt.Rows.Add(1101, null, 2, null);
            ClassBaseDatos Bd = new ClassBaseDatos();
            // The third argument picks accounts (true) or cost centres (false); each call fills
            // the name column from the code column.
            Bd.LlenaCtaCc(ref Dt, "Cta", "Nombre", true, false);
            Bd.LlenaCtaCc(ref Dt, "Cc", "CcNombre", false, false);
            Assert.Equal(new object[] { 1101, "Caja", 2, "Centro" }, Dt.Rows[0].ItemArray);
            // With the last flag true, the legacy table is read, so Caja is replaced by Caja
            // antigua.
            Bd.LlenaCtaCc(ref Dt, "Cta", "Nombre", true, true);
            Assert.Equal("Caja antigua", Dt.Rows[0]["Nombre"]);
        }
    }
}
