/*
 * Reads and writes dated observation entries in the Historial table, keyed by building, promise
 * number, procedure and date. Callers set the key properties first. DevuelvePromesa and
 * DevuelveWere turn those properties into where clauses for Recupera, Graba, Elimina and
 * RecuperaTabla. Graba lets ExisteRegistro choose insert or update, and Recupera copies the first
 * matching row's text into Observacion and Usuario.
 */
using System;
using System.Text;
using System.Data;

namespace Departamentos
{
    class ClassObservaciones
    {
        private String Tabla = "Historial";
        private string PrEdificio = "";
        private int Promesa;
        private string DpTramite = "";
        private DateTime PrFecha;
        private string Observacion = "";
        private string Usuario = "";
        private string InsUpd;
        private string Were;
        /// <summary>
        /// Last results of Recupera and RecuperaTabla, respectively.
        /// </summary>
        private DataTable Dtu;
        private DataTable Dtt;

        public string PrEdificio_
        {
            get { return PrEdificio; }
            set { PrEdificio = value; }
        }
        public int Promesa_
        {
            get { return Promesa; }
            set { Promesa = value; }
        }
        public string DpTramite_
        {
            get { return DpTramite; }
            set { DpTramite = value; }
        }
        public DateTime PrFecha_
        {
            get { return PrFecha; }
            set { PrFecha = value; }
        }
        public string Observacion_
        {
            get { return Observacion; }
            set { Observacion = value; }
        }
        public string Usuario_
        {
            get { return Usuario; }
            set { Usuario = value; }
        }
        /// <summary>
        /// Building-and-promise part of every where clause. A null PrEdificio is treated as empty,
        /// and quotes are doubled: for example, PrEdificio A'B with Promesa 12 gives " WHERE
        /// PrEdificio='A''B' and Promesa=12".
        /// </summary>
        private string DevuelvePromesa()
        {
            return (" WHERE  PrEdificio='" + (PrEdificio ?? "").Replace("'", "''") + "' and Promesa=" + Promesa);
        }
        /// <summary>
        /// Adds the procedure and the exact date. By default the date literal is wrapped in #
        /// marks. When the default database is SqlServer, it is wrapped in single quotes, and
        /// ConvfechaAno is called with its extra argument set.
        /// </summary>
        private string DevuelveWere()
        {
            Subruti Sub = new Subruti();
            string Fecha = "#" + Sub.ConvfechaAno(PrFecha) + "#";
            if (ClassParametros.BaseDatosDefecto == TipoBd.SqlServer.ToString()) Fecha = "'" + Sub.ConvfechaAno(PrFecha, true) + "'";
            return (DevuelvePromesa() + " and DpTramite='" + (DpTramite ?? "").Replace("'", "''") + "' and PrFecha=" + Fecha);
        }
        /// <summary>
        /// Deletes the row matching the full key; returns false when EliminaRegistro reports
        /// failure.
        /// </summary>
        public bool Elimina()
        {
            bool Ok = true;
            InsUpd = TipoGrabacion.DELETE.ToString();
            Were = DevuelveWere();
            ClassBaseDatos DB = new ClassBaseDatos();
            if (!DB.EliminaRegistro(Tabla, Were))
            {
                Ok = false;
            }
            return Ok;
        }
        /// <summary>
        /// Sets InsUpd and Were for Graba: UPDATE with the full key when a matching row exists,
        /// otherwise INSERT with no where clause.
        /// </summary>
        private string ExisteRegistro()
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            if (DB.ExisteRegistro("SELECT COUNT(*) FROM " + Tabla + DevuelveWere()))
            {
                InsUpd = TipoGrabacion.UPDATE.ToString();
                Were = DevuelveWere();
            }
            else
            {
                InsUpd = TipoGrabacion.INSERT.ToString();
                Were = "";
            }
            return InsUpd;
        }
        public bool Graba()
        {
            bool Ok = true;
            Subruti Sub = new Subruti();
            ExisteRegistro();
            ClassBaseDatos DB = new ClassBaseDatos();
            Ok = DB.Graba(Sub.SqlGraba(Tabla, ISqlStr(Tabla), InsUpd, Were, true));
            return Ok;
        }
        /// <summary>
        /// Column name, value text and CampoTipo tag for each field. PrFecha goes through
        /// DateTime.ToString, so its text follows the current culture.
        /// </summary>
        private string[,] ISqlStr(string Cual)
        {
            Subruti Sub = new Subruti();
            string[,] Tipo = new string[6, 3]; {
                Tipo[0, 0] = "PrEdificio";
                Tipo[0, 1] = PrEdificio.ToString();
                Tipo[0, 2] = Sub.CampoTipo(PrEdificio.GetType().ToString());
                Tipo[1, 0] = "Promesa";
                Tipo[1, 1] = Promesa.ToString();
                Tipo[1, 2] = Sub.CampoTipo(Promesa.GetType().ToString());
                Tipo[2, 0] = "DpTramite";
                Tipo[2, 1] = DpTramite.ToString();
                Tipo[2, 2] = Sub.CampoTipo(DpTramite.GetType().ToString());
                Tipo[3, 0] = "PrFecha";
                Tipo[3, 1] = PrFecha.ToString();
                Tipo[3, 2] = Sub.CampoTipo(PrFecha.GetType().ToString());
                Tipo[4, 0] = "Observacion";
                Tipo[4, 1] = Observacion.ToString();
                Tipo[4, 2] = Sub.CampoTipo(Observacion.GetType().ToString());
                Tipo[5, 0] = "Usuario";
                Tipo[5, 1] = Usuario.ToString();
                Tipo[5, 2] = Sub.CampoTipo(Usuario.GetType().ToString());
            }
            return Tipo;
        }
        /// <summary>
        /// Copies only Observacion and Usuario, leaving the key fields as set; an empty table
        /// clears both.
        /// </summary>
        public void LlenaClase(DataTable Dt)
        {
            if (Dt.Rows.Count > 0)
            {
                Observacion = Dt.Rows[0]["Observacion"].ToString();
                Usuario = Dt.Rows[0]["Usuario"].ToString();
            }
            else
            {
                Observacion = "";
                Usuario = "";
            }
        }
        public void Recupera()
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            DataTable Dt = DB.TablaConFiltro(Tabla, ("SELECT * FROM " + Tabla + DevuelveWere()));
            Dtu = Dt;
            LlenaClase(Dt);
        }
        /// <summary>
        /// Returns all entries for the building and promise, in date order, whatever their
        /// procedure.
        /// </summary>
        public DataTable RecuperaTabla()
        {
            ClassBaseDatos DB = new ClassBaseDatos();
            string Tmp = DevuelvePromesa() + " ORDER BY PrFecha";
            DataTable Dt = DB.TablaConFiltro(Tabla, ("SELECT * FROM " + Tabla + Tmp));
            Dtt = Dt;
            return Dt;
        }
    }
}
