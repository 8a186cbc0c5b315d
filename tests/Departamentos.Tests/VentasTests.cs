/*
 * Exercises each record class on a fresh database from Entorno.Nuevo, covering a write, a reload
 * by key, a listing and a delete. Observaciones and ValoresUf run in both "Access" and "SqlServer"
 * modes. Edificio and Unidad build fully filled records, so each test sets only the key and the
 * values it checks. The tests expect a save on an existing key to update the record, and a delete
 * to need only the key fields. Excel.Crea and Dbf.Crea supply the spreadsheet and legacy dBASE
 * inputs that the import and monthly-value tests read.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace Departamentos.Tests
{
    public class VentasTests
    {
        /// <summary>
        /// Fills every field, pisos and ascensores included, so a reload can check the numeric
        /// fields too.
        /// </summary>
        static ClassEdificios Edificio(string Codigo, string Nombre)
        {
            return new ClassEdificios { EdCodigo_ = Codigo, EdNombre_ = Nombre, EdCalle_ = "Calle", EdNumero_ = "10", EdComuna_ = "Providencia", EdCiudad_ = "Santiago", EdRegion_ = "13", EdInmobiliaria_ = "Inmo", EdContructora_ = "Cons", EdPisos_ = 12, EdAscensores_ = 2 };
        }

        /// <summary>
        /// Every unit is in TORRE-A, on floor 1, with 55.5 m2; the statistics below label type 1
        /// Departamento and type 2 Estacionamiento.
        /// </summary>
        static ClassDepartamentos Unidad(string Numero, int Tipo, double Precio)
        {
            return new ClassDepartamentos { DpEdificio_ = "TORRE-A", DpTipo_ = Tipo, DpNumero_ = Numero, DpCodigo_ = "", DpOrientacion_ = "Norte", DpPiso_ = 1, DpPrecio_ = Precio, DpSuperficie_ = 55.5 };
        }

        [Fact]
        public void Edificios()
        {
            Entorno.Nuevo("Access");
            Assert.True(Edificio("TORRE-A", "Torre A").Graba());
            // A second save with the same code replaces the name instead of adding a row, as the
            // single row below shows.
            Assert.True(Edificio("TORRE-A", "Torre A Norte").Graba());
            ClassEdificios E = new ClassEdificios { EdCodigo_ = "TORRE-A" };
            E.Recupera();
            Assert.Equal("Torre A Norte", E.EdNombre_);
            Assert.Equal(12, E.EdPisos_);
            Assert.Single(E.RecuperaTabla().Rows);
            // A delete needs the code alone.
            Assert.True(new ClassEdificios { EdCodigo_ = "TORRE-A" }.Elimina());
            Assert.Empty(E.RecuperaTabla().Rows);
        }

        [Fact]
        public void DepartamentosYEstadistica()
        {
            Entorno.Nuevo("Access");
            // Two type 1 units, at 3000 and 3500, and one type 2 unit at 300.
            Assert.True(Unidad("101", 1, 3000).Graba());
            Assert.True(Unidad("102", 1, 3500).Graba());
            Assert.True(Unidad("E1", 2, 300).Graba());
            ClassDepartamentos D = new ClassDepartamentos { DpEdificio_ = "TORRE-A", DpTipo_ = 1, DpNumero_ = "102" };
            D.Recupera();
            Assert.Equal(3500, D.DpPrecio_);
            Assert.Equal(3, D.RecuperaTabla().Rows.Count);
            // Filtered by building and type "1", the listing gives 101 and 102.
            Assert.Equal(2, D.RecuperaTabla("TORRE-A", "1").Rows.Count);
            Assert.Equal(2, D.CboNros().Rows.Count);

            // Recording 101 as sold at 3000 leaves 102 as the unsold type 1 unit.
            ClassPromDeptos Prom = new ClassPromDeptos { PrNro_ = "1", PrEdificio_ = "TORRE-A", PrTipo_ = 1, PrNroDp_ = "101", PrPrecio_ = 3000, PrComprador_ = 5 };
            Assert.True(Prom.Graba());
            DataTable Es = D.Estadistica().Tables[0];
            Assert.Equal(2, Es.Rows.Count);
            // The numbers fit counts and totals of unsold and sold units per type: type 1 has 102
            // unsold at 3500 and 101 sold at 3000, and type 2 has E1 unsold at 300 and none sold.
            Assert.Equal(new object[] { "Departamento", 1L, 1L, 3500.0, 3000.0 }, Es.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Estacionamiento", 1L, 0L, 300.0, 0.0 }, Es.Rows[1].ItemArray);

            // A delete needs the key alone.
            Assert.True(new ClassDepartamentos { DpEdificio_ = "TORRE-A", DpTipo_ = 1, DpNumero_ = "102" }.Elimina());
            // After the delete, only 101 is left for type 1.
            Assert.Equal(1, D.RecuperaTabla("TORRE-A", "1").Rows.Count);
        }

        [Fact]
        public void DepartamentosDesdeExcel()
        {
            string Carpeta = Entorno.Nuevo("Access");
            // The second row has no m2 and no precio; those null cells are expected to read back
            // as 0.
            string Archivo = Excel.Crea(Path.Combine(Carpeta, "u.xlsx"), "Hoja1",
                new[] { "Edificio", "tipo", "nro", "piso", "m2", "precio" },
                new object[] { "TORRE-B", 1, "201", 2, 60.5, 4000 },
                new object[] { "TORRE-B", 3, "B1", 0, null, null });
            // The import reads sheet "Hoja1" and matches the header names written above.
            new ClassDepartamentos().CargarDesdeExcel(Archivo, "Hoja1");
            DataTable Dt = new ClassDepartamentos { DpEdificio_ = "TORRE-B" }.RecuperaTabla();
            Assert.Equal(2, Dt.Rows.Count);
            Assert.Equal(4000.0, Dt.Rows[0]["DpPrecio"]);
            Assert.Equal(0.0, Dt.Rows[1]["DpSuperficie"]);
        }

        [Fact]
        public void PromesasYSusUnidades()
        {
            Entorno.Nuevo("Access");
            // A promise is keyed by building plus number.
            ClassPromesas P = new ClassPromesas { PrEdificio_ = "TORRE-A", PrNro_ = "7", PrFecha_ = new DateTime(2024, 3, 15), PrPrecio_ = 6500, PrCuotaNro_ = 3 };
            Assert.True(P.Graba());
            P.PrEscNotaria_ = "Notaria Uno";
            P.PrEscFecha_ = new DateTime(2024, 6, 1);
            // GrabaEscrit adds the notary and deed date to the promise already saved.
            Assert.True(P.GrabaEscrit());
            ClassPromesas L = new ClassPromesas { PrEdificio_ = "TORRE-A", PrNro_ = "7" };
            L.Recupera();
            Assert.Equal(new DateTime(2024, 3, 15), L.PrFecha_);
            Assert.Equal(6500, L.PrPrecio_);
            Assert.Equal("Notaria Uno", L.PrEscNotaria_);
            Assert.Equal(new DateTime(2024, 6, 1), L.PrEscFecha_);
            Assert.Single(L.RecuperaTabla().Rows);

            ClassPromDeptos U = new ClassPromDeptos { PrNro_ = "7", PrEdificio_ = "TORRE-A", PrComprador_ = 5 };
            U.Dtu_ = new DataTable();
            U.Dtu_.Columns.Add("PrTipo"); U.Dtu_.Columns.Add("PrNroDp"); U.Dtu_.Columns.Add("PrPrecio");
            // Dtu_ holds the sold units as text columns: type, number and price.
            U.Dtu_.Rows.Add("1", "101", "3000"); U.Dtu_.Rows.Add("2", "E1", "300.5");
            Assert.True(U.GrabaVenta());
            // The same promise number in another building is another promise.
            ClassPromDeptos B = new ClassPromDeptos { PrNro_ = "7", PrEdificio_ = "TORRE-B", PrComprador_ = 6, Dtu_ = U.Dtu_.Clone() };
            B.Dtu_.Rows.Add("1", "101", "2000");
            Assert.True(B.GrabaVenta());
            B.Recupera();
            // B totals 2000, and U totals 3000 + 300.5 = 3300.5, so equal promise numbers in two
            // buildings don't mix their lines.
            Assert.Equal(2000, B.TotVenta());
            U.Recupera();
            Assert.Equal(3300.5, U.TotVenta());
            Assert.True(U.Elimina());
            U.Recupera();
            // One of U's two lines remains after the delete.
            Assert.Single(U.Dtu_.Rows);

            Assert.True(L.Elimina());
            Assert.Empty(L.RecuperaTabla().Rows);
        }

        [Fact]
        public void Cotizaciones()
        {
            Entorno.Nuevo("Access");
            ClassCotizaciones C = new ClassCotizaciones();
            // With no quotes saved, the next folio is 1.
            Assert.Equal(1, C.BuscaFolio());
            C.Cliente_ = 12345678; C.Edificio_ = "TORRE-A"; C.DpTipo_ = 1; C.DpNumero_ = "101"; C.DpPrecio_ = 3000; C.Observacion_ = ""; C.Usuario_ = "ana";
            Assert.True(C.Graba());
            C.DpNumero_ = "102"; C.DpPrecio_ = 3500;
            // A second line under the same quote adds to the total: 3000 + 3500 = 6500.
            Assert.True(C.Graba());
            Assert.Equal(6500, C.TotCotiz_);
            // A new quote started after a loaded one totals 0.
            ClassCotizaciones N = new ClassCotizaciones { CotNumero_ = 1 };
            Assert.True(N.ExisteCotiz());
            // The next folio is one past the highest saved, so 2.
            Assert.Equal(2, N.BuscaFolio());
            Assert.Equal(0, N.TotCotiz_);
            ClassCotizaciones L = new ClassCotizaciones { CotNumero_ = 1 };
            Assert.True(L.ExisteCotiz());
            Assert.Equal(2, L.DtLin.Rows.Count);
            // Elimina(false) removes one line, the one for the current DpNumero_, 102; the next
            // delete removes 101.
            Assert.True(C.Elimina(false));
            C.RecuperaDtlineas();
            Assert.Single(C.DtLin.Rows);
            C.DpNumero_ = "101";
            Assert.True(C.Elimina(false));
            C.RecuperaDtlineas();
            Assert.Equal(0, C.TotCotiz_);
            // Elimina(true) removes the whole quote, after which it no longer exists.
            Assert.True(new ClassCotizaciones { CotNumero_ = 1 }.Elimina(true));
            Assert.False(L.ExisteCotiz());
        }

        [Fact]
        public void Vendedores()
        {
            Entorno.Nuevo("Access");
            // Rut_ is the key; Nacionalidad_ is false, and a nationality name is given alongside
            // it.
            ClassVendedores V = new ClassVendedores { Rut_ = 11111111, Dv_ = "1", Nombres_ = "Ana", ApPat_ = "Rojas", FNacim_ = new DateTime(1990, 5, 20), PorcComis_ = 1.5, PerCliente_ = 2, PerEmpresa_ = 3, Nacionalidad_ = false, NacionalNomb_ = "Peruana" };
            Assert.True(V.Graba());
            ClassVendedores L = new ClassVendedores { Rut_ = 11111111 };
            L.Recupera();
            Assert.Equal("Ana", L.Nombres_);
            Assert.Equal(new DateTime(1990, 5, 20), L.FNacim_);
            Assert.Equal(1.5, L.PorcComis_);
            // A load, a change and a save keep the other fields.
            L.PorcComis_ = 2;
            Assert.True(L.Graba());
            L = new ClassVendedores { Rut_ = 11111111 };
            L.Recupera();
            // One assert checks all five fields; the 2 set above reads back as the double 2.0.
            Assert.Equal(new object[] { 2.0, 2, 3, false, "Peruana" }, new object[] { L.PorcComis_, L.PerCliente_, L.PerEmpresa_, L.Nacionalidad_, L.NacionalNomb_ });
            Assert.Single(L.RecuperaTabla().Rows);
            // The grid view is expected to have five columns.
            Assert.Equal(5, L.MuestraParaDatag().Columns.Count);
            Assert.True(L.Elimina());
            Assert.Empty(L.RecuperaTabla().Rows);
        }

        [Theory]
        [InlineData("Access")]
        [InlineData("SqlServer")]
        public void Observaciones(string Modo)
        {
            // In "SqlServer" mode, Nuevo uses this machine's name as the server, so that run needs
            // a server here.
            Entorno.Nuevo(Modo);
            ClassObservaciones O = new ClassObservaciones { PrEdificio_ = "TORRE-A", Promesa_ = 7, DpTramite_ = "ESC", PrFecha_ = new DateTime(2024, 3, 15), Observacion_ = "Firma", Usuario_ = "ana" };
            Assert.True(O.Graba());
            O.Observacion_ = "Firma en notaria";
            // Key is building, promise, procedure and date; the second save with the same key
            // updates the text.
            Assert.True(O.Graba());
            ClassObservaciones L = new ClassObservaciones { PrEdificio_ = "TORRE-A", Promesa_ = 7, DpTramite_ = "ESC", PrFecha_ = new DateTime(2024, 3, 15) };
            L.Recupera();
            Assert.Equal("Firma en notaria", L.Observacion_);
            Assert.Single(L.RecuperaTabla().Rows);
            // A delete needs the key fields alone.
            Assert.True(new ClassObservaciones { PrEdificio_ = "TORRE-A", Promesa_ = 7, DpTramite_ = "ESC", PrFecha_ = new DateTime(2024, 3, 15) }.Elimina());
            Assert.Empty(L.RecuperaTabla().Rows);
        }

        [Fact]
        public void Cuotas()
        {
            Entorno.Nuevo("Access");
            DataTable Plan = new DataTable();
            foreach (string Col in new[] { "CuNroCuota", "CuFechaV", "CuValorUf", "CuValorPeso" }) Plan.Columns.Add(Col);
            // Quota N is due on day 5 of month N, worth 10.5 × N UF and 370000 × N pesos.
            for (int N = 1; N <= 3; N++) Plan.Rows.Add(N, new DateTime(2024, N, 5), 10.5 * N, 370000 * N);
            DateTime Dia = new DateTime(2024, 1, 1);
            // CuValorPesoPago_ is saved with each quota, and quota 2 reads it back below.
            ClassCuotas C = new ClassCuotas { CuEdificio_ = "TORRE-A", CuPromesaNro_ = "7", CuFecha_ = Dia, CuFechaP_ = Dia, CuCompContFecha_ = Dia, CuValorPesoPago_ = 1519060, Dtp_ = Plan };
            Assert.True(C.GrabaCuotas());
            C.RecuperaCuotasProm();
            Assert.Equal(3, C.Dtp_.Rows.Count);
            // 10.5 + 21 + 31.5 = 63 UF, and 370000 + 740000 + 1110000 = 2220000 pesos.
            Assert.Equal(63.0, C.TotCuotasuf());
            Assert.Equal(2220000L, C.TotCuotasPesos());
            // One quota is keyed by building, promise and quota number.
            ClassCuotas Una = new ClassCuotas { CuEdificio_ = "TORRE-A", CuPromesaNro_ = "7", CuNroCuota_ = 2 };
            Una.Recupera();
            Assert.Equal(new DateTime(2024, 2, 5), Una.CuFechaV_);
            // A load, a change and a save keep the pesos paid.
            Una.CuUfPago_ = 5;
            Assert.True(Una.Graba());
            Una = new ClassCuotas { CuEdificio_ = "TORRE-A", CuPromesaNro_ = "7", CuNroCuota_ = 2 };
            Una.Recupera();
            Assert.Equal(new object[] { 5.0, 1519060L }, new object[] { Una.CuUfPago_, Una.CuValorPesoPago_ });
            Assert.True(Una.Elimina());
            C.RecuperaCuotasProm();
            // Deleting quota 2 leaves two quotas for the promise.
            Assert.Equal(2, C.Dtp_.Rows.Count);
        }

        [Theory]
        [InlineData("Access")]
        [InlineData("SqlServer")]
        public void ValoresUf(string Modo)
        {
            string Carpeta = Entorno.Nuevo(Modo);
            for (int Dia = 1; Dia <= 3; Dia++)
                Assert.True(new ClassUf { UfFecha_ = new DateTime(2024, 3, Dia), UfValor_ = 37000 + Dia }.Graba());
            // A second save on day 3 replaces its value with 37003.5 instead of adding a row.
            Assert.True(new ClassUf { UfFecha_ = new DateTime(2024, 3, 3), UfValor_ = 37003.5 }.Graba());
            ClassUf Uf = new ClassUf();
            Assert.Equal(37002, Uf.Devuelve(new DateTime(2024, 3, 2).ToString()));
            // A day with no value returns 0.
            Assert.Equal(0, Uf.Devuelve(new DateTime(2024, 3, 9).ToString()));
            // The range from day 2 to day 3 gives two rows.
            Assert.Equal(2, Uf.Devuelve(new DateTime(2024, 3, 2).ToString(), new DateTime(2024, 3, 3).ToString()).Rows.Count);
            DataTable Año = Uf.RecupAño("2024");
            // The replaced 37003.5 appears under Mes03 in Rows[2]; Mes04 has no values and reads
            // 0.
            Assert.Equal(37003.5, Año.Rows[2]["Mes03"]);
            Assert.Equal(0.0, Año.Rows[2]["Mes04"]);
            // For "2" on day 2, the result is 2 × 37002 = 74004 pesos.
            Assert.Equal(74004L, Uf.DevResPeso("2", new DateTime(2024, 3, 2).ToString()));
            // A delete needs only the date.
            Assert.True(new ClassUf { UfFecha_ = new DateTime(2024, 3, 1) }.Elimina());
            Assert.Equal(0, Uf.Devuelve(new DateTime(2024, 3, 1).ToString()));

            // The date goes in as a string cell and the value as a number.
            string Archivo = Excel.Crea(Path.Combine(Carpeta, "uf.xlsx"), "Uf", new[] { "Fecha", "Valor" }, new object[] { "2024-04-01", 37100.25 });
            Assert.Equal(37100.25, Uf.UfDesdeExcel(Archivo, "Uf").Rows[0]["Valor"]);
        }

        [Fact]
        public void DatosMensuales()
        {
            string Carpeta = Entorno.Nuevo("Access");
            Assert.True(new ClassDatosMensuales { MensMes_ = 11, MensAño_ = 2023, MensUtm_ = 64000, MensUf_ = 36000.5, MensIpc_ = 0.4 }.Graba());
            // Month 12 is saved without a UF value.
            Assert.True(new ClassDatosMensuales { MensMes_ = 12, MensAño_ = 2023, MensUtm_ = 64500, MensIpc_ = 0.5 }.Graba());
            ClassDatosMensuales M = new ClassDatosMensuales { MensMes_ = 11, MensAño_ = 2023 };
            M.Recupera();
            Assert.Equal(64000, M.MensUtm_);
            Assert.Equal(0.4, M.MensIpc_);
            // RecuperaUltimos(1) gives only the latest month saved, 12.
            Assert.Equal(12, Convert.ToInt32(M.RecuperaUltimos(1).Rows[0]["MensMes"]));
            Assert.Single(M.RecuperaUltimos(1).Rows);
            // Devuelve reads the named column for the month and year given.
            Assert.Equal(64500, M.Devuelve("MensUtm", false, "12", "2023"));

            // The legacy source is read one month back.
            Dbf.Crea(Carpeta, "CREATE TABLE TABUTM (UTMMES DOUBLE, UTMANO DOUBLE, UTMVAL DOUBLE)",
                "INSERT INTO TABUTM VALUES (12, 2023, 64500)", "INSERT INTO TABUTM VALUES (1, 2024, 64600)");
            // Asked for month 1 of the next year, the result is month 12's 64500 and then month
            // 1's 64600, so one month back rolls over into the previous year.
            Assert.Equal(new double[] { 64500, 64600 }, M.UtmParaIva(true, "1", "2024"));
        }
    }
}
