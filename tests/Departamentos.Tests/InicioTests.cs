/*
 * Checks the parameter store through a first start and a saved change. The test expects a
 * "SqlServer" default saved with a server name to become, after a reload, the default connection,
 * built from that name.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace Departamentos.Tests
{
    public class InicioTests
    {
        [Fact]
        public void PrimerInicioCreaParametrosYLaConfiguracionLosGuarda()
        {
            string Carpeta = Entorno.Nuevo("Access");
            Assert.True(File.Exists(Path.Combine(Carpeta, "ParametrosInicioDp.mdb")));
            Assert.Equal("Access", ClassParametros.BaseDatosDefecto);
            Assert.Equal(ClassParametros.BaseDatosConexion, ClassParametros.ConexionDefecto);
            Assert.Contains(@"\Departamentos.mdb", ClassParametros.BaseDatosConexion);

            ClassInicioSesion Inicio = new ClassInicioSesion();
            Inicio.BdPorDefecto_ = "SqlServer";
            Inicio.SqlServidor_ = "SERVIDOR";
            Inicio.Graba("BDDEFECTO");
            Inicio.Graba("SQLSERVIDOR");
            // The reload moves the saved values into the static ClassParametros; the asserts below
            // depend on it.
            Inicio.CargaClassParametros();
            Assert.Equal("SqlServer", ClassParametros.BaseDatosDefecto);
            Assert.StartsWith("Data Source=SERVIDOR;", ClassParametros.ConexionSqlServer);
            Assert.Equal(ClassParametros.ConexionSqlServer, ClassParametros.ConexionDefecto);
        }
    }
}
