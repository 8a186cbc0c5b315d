/*
 * Lets the user choose SQL Server or Access as the database, save that choice and the server
 * settings through ClassInicioSesion, create the database and add missing tables. The static
 * ClassParametros.ConexionSqlServer is shared state: LlenaCombo and the two server combo handlers
 * set it, and btnBaseDatosBd_Click runs CREATE DATABASE on it, so a server must be picked or
 * loaded before "Crear Bd". Folder and backend settings are written to ParametrosInicioDp.mdb in
 * ClassParametros.CarpetaParametros, and each save is followed by CargaClassParametros so the
 * static parameters match the file before tables are created. All three "Crear Tablas" buttons run
 * BtnTablasBd_Click.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

namespace Departamentos {
    public partial class FormConfiguracion : Form {
        public FormConfiguracion() {
            InitializeComponent();
        }
        /// <summary>
        /// The result of ShowDialog is not checked, so texCarpeta takes SelectedPath whether the
        /// dialog was confirmed or cancelled.
        /// </summary>
        private void btnSelecCarpeta_Click(object sender, EventArgs e) {
            folderBrowserDialog1.ShowDialog();
            texCarpeta.Text = folderBrowserDialog1.SelectedPath;
            // btnCrearBase is enabled only when the chosen folder already holds
            // BaseDatosSisconta.mdb.
            if (File.Exists(texCarpeta.Text + @"\BaseDatosSisconta.mdb")) {
                btnCrearBase.Enabled = true;
            }
            else {
                btnCrearBase.Enabled = false;
            }
        }

        /// <summary>
        /// With radioSql checked this does nothing; otherwise it stores the folder and builds the
        /// Access file through CreaBaseAccess.
        /// </summary>
        private void btnCrearBase_Click(object sender, EventArgs e) {
            if (radioSql.Checked) {

            }
            else {
                CreaBaseAccess(texCarpeta.Text);
            }
        }

        /// <summary>
        /// Stores Carpeta as the data folder (and among the recent ones), makes Departamentos.mdb
        /// there and reloads the parameters.
        /// </summary>
        private void CreaBaseAccess(string Carpeta) {
            OleDbConnection objConParam;
            OleDbCommand objCommand;
            // Opens the parameters database, not the data folder, since the folder being stored
            // has to be written there first.
            objConParam = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ClassParametros.CarpetaParametros + @"\ParametrosInicioDp.mdb");
            objCommand = new OleDbCommand("UPDATE CARPETAS SET CARPETADATOS=?", objConParam);
            objCommand.Parameters.AddWithValue("@carpetadatos", Carpeta);
            objConParam.Open();
            objCommand.ExecuteNonQuery();
            // The command keeps the parameter added above, so the same folder value fills CC in
            // this count and in the insert below.
            objCommand.CommandText = "SELECT COUNT(*) FROM ULTIMOSINGRESOS WHERE CC=?";
            // The insert runs only when the count is zero, so storing the same folder twice leaves
            // a single ULTIMOSINGRESOS row.
            if (Convert.ToInt32(objCommand.ExecuteScalar()) == 0) {
                objCommand.CommandText = "INSERT INTO ULTIMOSINGRESOS (CC) VALUES (?)";
                objCommand.ExecuteNonQuery();
            }
            objConParam.Close();

            // An existing Departamentos.mdb is left as it is, and only a missing one is created
            // through ADOX with the Jet 4.0 provider.
            if (!File.Exists(Carpeta + @"\Departamentos.mdb")) {
                ADOX.Catalog oCatalog = new ADOX.Catalog();
                oCatalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Carpeta + @"\Departamentos.mdb");
            }
            // Reload so that "Crear Tablas" works on the folder just stored.
            new ClassInicioSesion().CargaClassParametros();
        }

        private void FormConfiguracion_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Creates each of five fixed tables that is missing from the database in
        /// ClassParametros.BaseDatosConexion, using Subruti's CREATE text; tables already present
        /// are not altered.
        /// </summary>
        private void btnCrearTablas_Click(object sender, EventArgs e) {
            Subruti subrutinas = new Subruti();
            OleDbConnection objCon = new OleDbConnection(ClassParametros.BaseDatosConexion);
            objCon.Open();
            OleDbCommand objCommand = new OleDbCommand("", objCon);
            // The restriction array is catalog, schema, table name and table type, so only user
            // tables come back, not views or system tables.
            DataTable dt = objCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            Boolean sigue = true;
            string[] aTabla = { "Edificios", "Departamentos", "PromesasEnc", "Cuotas", "PromDptos" };
            for (int i = 0; i < aTabla.Length; i++) {
                sigue = true;
                for (int j = 0; j < dt.Rows.Count; j++) {
                    // The name comparison is exact and case-sensitive: a table named "edificios"
                    // would not match "Edificios" and would be sent for creation again.
                    if (dt.Rows[j]["TABLE_NAME"].ToString() == aTabla[i]) {
                        sigue = false;
                        break;
                    }
                }
                if (sigue) {
                    StringBuilder st = new StringBuilder();
                    st.Append(subrutinas.DevuelveStringTabla(aTabla[i], false, false));
                    // An empty string from DevuelveStringTabla means there is no definition for
                    // that table, which is reported rather than executed.
                    if (st.Length > 0) {
                        objCommand.CommandText = st.ToString();
                        try { objCommand.ExecuteNonQuery(); }
                        catch (Exception ex) {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else {
                        MessageBox.Show("No tengo estructura de " + aTabla[i]);
                    }
                }
            }
            objCon.Close();
        }

        /// <summary>
        /// Stores SqlServer as the default backend whatever the radio buttons show, then reloads
        /// the static parameters.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e) {
            ClassInicioSesion clas = new ClassInicioSesion();
            clas.BdPorDefecto_ = TipoBd.SqlServer.ToString();
            clas.Graba("BDDEFECTO");
            clas.CargaClassParametros();
        }

        /// <summary>
        /// Clicking the label binds the recent folders of ULTIMOSINGRESOS to cboultimos and shows
        /// it, with CC as both display text and value.
        /// </summary>
        private void label1_Click(object sender, EventArgs e) {
            Subruti subrutinas = new Subruti();
            DataTable dt1 = subrutinas.Tabla("ULTIMOSINGRESOS");
            cboultimos.DataSource = dt1;
            cboultimos.DisplayMember = "CC";
            cboultimos.ValueMember = "CC";
            cboultimos.Visible = true;
        }

        /// <summary>
        /// Committing a choice copies the trimmed folder into texCarpeta and hides the list again
        /// until the label is clicked.
        /// </summary>
        private void cboultimos_SelectionChangeCommitted(object sender, EventArgs e) {
            texCarpeta.Text = cboultimos.Text.Trim();
            cboultimos.Visible = false;
        }

        private void btnCopiarCarpeta_Click(object sender, EventArgs e) {
        }

        private void btnCarpetaBd_Click(object sender, EventArgs e) {
        }

        private void btnGuardaBd_Click(object sender, EventArgs e) {
        }

        private string[] TablasSistema() {
            // Enum.GetNames returns the Tablas names ordered by their underlying values, so tables
            // are processed in that order.
            string[] aTablas = Enum.GetNames(typeof(Tablas));
            return aTablas;
        }

        /// <summary>
        /// For every Tablas name, a missing table gets its create text, an existing table with
        /// missing fields gets its text with the third argument true, and a complete table is
        /// skipped through sigue being false.
        /// </summary>
        private void BtnTablasBd_Click(object sender, EventArgs e) {
            ClassBaseDatos clasbd = new ClassBaseDatos();
            StringBuilder sb = new StringBuilder();
            string[] aTablas = TablasSistema();
            // The table list is read once before the loop, so tables created during this loop are
            // not seen again until the reload below.
            DataTable tablabd = clasbd.TablasBaseDatos(true);
            Boolean sigue = false;
            for (int indice = 0; indice < aTablas.Length; indice++) {
                sigue = true;
                sb = new StringBuilder();
                if (clasbd.SiExisteTabla(aTablas[indice], tablabd)) {
                    //hay tabla miramos si faltan campos
                    if (clasbd.SiFaltanCampos(aTablas[indice])) {
                        // The third argument is true here and false for a missing table, and that
                        // is the only difference between the existing-table and missing-table calls.
                        sb.Append(clasbd.DevuelveStringTabla(aTablas[indice],true, true));
                    }
                    else {
                        sigue = false;
                    }
                }
                else {
                    sb.Append(clasbd.DevuelveStringTabla(aTablas[indice], true, false));
                }
                // clasbd.Graba receives the text and its boolean result is not acted on, so a
                // failed statement does not stop the following tables.
                if (sigue) {
                    if (clasbd.Graba(sb.ToString())) {
                    }
                }
            }
            // The refreshed list shows in dataGridView1 on the first tab even when the click came
            // from another tab's button.
            tablabd = clasbd.TablasBaseDatos(true);
            dataGridView1.DataSource = tablabd;
        }
        /// <summary>
        /// Lists user tables of the backend named by ClassParametros.ConexionDefecto; any value
        /// other than "Access" or "SqlServer" returns an empty DataTable with no columns.
        /// </summary>
        DataTable VerTablas() {
            DataTable dt = new DataTable();
            switch (ClassParametros.ConexionDefecto) {
                case "Access":
                    OleDbConnection objCon = new OleDbConnection(ClassParametros.ConexionSisconta);
                    objCon.Open();
                    dt = objCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    objCon.Close();
                    break;
                case "SqlServer":
                    SqlConnection objCon_ = new SqlConnection(ClassParametros.ConexionSqlServer);
                    objCon_.Open();
                    // GetSchema("tables") lists tables of the database named in ConexionSqlServer,
                    // in a different column layout from the OLE DB schema table above.
                    dt = objCon_.GetSchema("tables");
                    objCon_.Close();
                    break;
                default:
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Same create-or-extend rule as BtnTablasBd_Click but run directly with OleDb on
        /// ClassParametros.ConexionSisconta, with false as the second argument to
        /// DevuelveStringTabla.
        /// </summary>
        private void btnTablasAccess_Click(object sender, EventArgs e) {
            string[] aTablas = TablasSistema();
            OleDbConnection objCon = new OleDbConnection(ClassParametros.ConexionSisconta);
            OleDbCommand objCommand = new OleDbCommand("", objCon);
            objCon.Open();
            DataTable dt = objCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            objCon.Close();
            Boolean sigue = true;
            ClassBaseDatos clasbd = new ClassBaseDatos();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < aTablas.Length; i++) {
                sigue = true;
                // The filter quotes the enum name directly; enum identifiers cannot contain a
                // quote, so the expression stays well formed.
                DataRow[] rows = dt.Select("TABLE_NAME='" + aTablas[i] + "'");
                sb = new StringBuilder();
                if (rows.Length == 0) {
                    sb.Append(clasbd.DevuelveStringTabla(aTablas[i], false, false));
                }
                else {
                    //miramos si hay que añadir campo
                    if (clasbd.SiFaltanCampos(aTablas[i])) {
                        sb.Append(clasbd.DevuelveStringTabla(aTablas[i], false, true));
                    }
                    else {
                        sigue = false;
                    }
                }
                if (sigue) {
                    objCommand.CommandText = sb.ToString();
                    // The connection is opened and closed around each statement, and a failure
                    // shows the message with the SQL text and moves on to the next table.
                    objCon.Open();
                    try {
                        objCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message + " " + sb.ToString());
                    }
                    objCon.Close();
                }
            }
            objCon.Open();
            dt = objCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            objCon.Close();
            dataGridView1.DataSource = dt;
        }

        private void tabPage2_Enter(object sender, EventArgs e) {
            LlenaCombo();
        }
        /// <summary>
        /// Fills both server combos from a network enumeration of SQL Server instances, then loads
        /// the stored server and database and, when both are set, lists that server's databases in
        /// ComboBd.
        /// </summary>
        void LlenaCombo() {
            this.Cursor=Cursors.WaitCursor;
            Subruti subrutinas = new Subruti();
            System.Data.Sql.SqlDataSourceEnumerator instance = System.Data.Sql.SqlDataSourceEnumerator.Instance;
            // GetDataSources waits for instances on the network to answer, which is why the wait
            // cursor is set first.
            DataTable dataTable = instance.GetDataSources();
            dataTable.Columns.Add("Servidor", typeof(string));
            string inst = "";
            for (int i = 0; i < dataTable.Rows.Count; i++) {
                inst = dataTable.Rows[i]["InstanceName"].ToString();
                // The display name is ServerName + "\" + InstanceName; a default instance, with an
                // empty InstanceName, is the server name alone.
                dataTable.Rows[i]["Servidor"] = dataTable.Rows[i]["ServerName"].ToString() + (inst.Length > 0 ? @"\" + inst : "");
            }
            ComboServer.DataSource = dataTable;
            ComboServer.DisplayMember = "Servidor";
            ComboServer.ValueMember = "Servidor";
            // Both combos bind the same DataTable under the form's BindingContext, so they share
            // one currency position and a selection in one moves the other.
            ComboSql.DataSource = dataTable;
            ComboSql.DisplayMember = "Servidor";
            ComboSql.ValueMember = "Servidor";

            // The SQL fields are read only if the CARPETAS table has a SQLSERVIDOR column; Rows[0]
            // then needs at least one row or it throws.
            DataTable dtCarpeta = subrutinas.Tabla("CARPETAS", "", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ClassParametros.CarpetaParametros + @"\ParametrosInicioDp.mdb");
            DataColumnCollection columns = dtCarpeta.Columns;
            if (columns.Contains("SQLSERVIDOR")) {
                texCarpetaBd.Text = dtCarpeta.Rows[0]["SQLSERVIDOR"].ToString();
                texBaseDatos.Text = dtCarpeta.Rows[0]["SQLBASEDATOS"].ToString();
                // texInstancia is filled from SQLSERVIDOR, the same value as texCarpetaBd.
                texInstancia.Text = dtCarpeta.Rows[0]["SQLSERVIDOR"].ToString();
                if (texCarpetaBd.Text.Trim().Length > 0 && texBaseDatos.Text.Trim().Length > 0) {
                    // The stored database stays in the connection, which "Crear Tablas" uses;
                    // GetSchema("databases") lists every database on the server.
                    SqlConnection objCon = new SqlConnection(subrutinas.ConexionSqlServer(texCarpetaBd.Text, texBaseDatos.Text));
                    // This becomes the connection used later by btnBaseDatosBd_Click to run
                    // CREATE DATABASE.
                    ClassParametros.ConexionSqlServer = objCon.ConnectionString;
                    objCon.Open();
                    dataTable = objCon.GetSchema("databases");
                    objCon.Close();
                    ComboBd.DataSource = dataTable;
                    ComboBd.DisplayMember = dataTable.Columns[0].ColumnName;
                    ComboBd.ValueMember = dataTable.Columns[0].ColumnName;
                }
            }
            this.Cursor=Cursors.Default;
        }

        /// <summary>
        /// SelectedValue is the composed "Servidor" text, such as a server name plus a backslash
        /// and instance; the connection is built with no database name.
        /// </summary>
        private void ComboServer_SelectionChangeCommitted(object sender, EventArgs e) {
            texCarpetaBd.Text = ComboServer.SelectedValue.ToString();
            // SQL authentication is used (Integrated Security=false) with the login of the settings.
            SqlConnection objCon = new SqlConnection(new Subruti().ConexionSqlServer(texCarpetaBd.Text, ""));
            ClassParametros.ConexionSqlServer = objCon.ConnectionString;
            objCon.Open();
            DataTable dataTable = objCon.GetSchema("databases");
            dataGridView1.DataSource = dataTable;
            btnBaseDatosBd.Enabled = true;
            // The list holds the databases of the server chosen last.
            listBox1.Items.Clear();
            for (int i = 0; i < dataTable.Rows.Count; i++) {
                // Column 0 of the databases schema holds the database name, which also becomes
                // ComboBd's display and value member below.
                listBox1.Items.Add(dataTable.Rows[i][0].ToString());
            }
            ComboBd.DataSource = dataTable;
            ComboBd.DisplayMember = dataTable.Columns[0].ColumnName;
            ComboBd.ValueMember = dataTable.Columns[0].ColumnName;
            objCon.Close();
        }

        /// <summary>
        /// Runs CREATE DATABASE Departamentos on whatever connection was last stored in
        /// ClassParametros.ConexionSqlServer.
        /// </summary>
        private void btnBaseDatosBd_Click(object sender, EventArgs e) {
            SqlConnection objCon;
            objCon = new SqlConnection(ClassParametros.ConexionSqlServer);
            objCon.Open();
            SqlCommand objCommand = new SqlCommand("CREATE DATABASE Departamentos", objCon);
            try {
                objCommand.ExecuteNonQuery();
                MessageBox.Show("EXITO");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            // ComboBd lists the new database, and the server list and saved settings are reloaded.
            ComboBd.DataSource = objCon.GetSchema("databases");
            objCon.Close();
            // LlenaCombo re-enumerates servers and may replace ConexionSqlServer with the stored
            // server and database.
            LlenaCombo();

        }

        /// <summary>
        /// Fires on both check and uncheck; radioSql and radioAccess share panel1, so they are
        /// exclusive and this one handler switches between the SQL panel2 and the Access panel3.
        /// </summary>
        private void radioSql_CheckedChanged(object sender, EventArgs e) {
            if (radioSql.Checked) {
                panel2.Enabled = true;
                panel3.Enabled = false;
                LlenaCombo();
            }
            else {
                panel2.Enabled = false;
                panel3.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the backend from the radio buttons together with the server text and ComboBd's
        /// text, then reloads the static parameters.
        /// </summary>
        private void btnGuardarPar_Click(object sender, EventArgs e) {
            ClassInicioSesion clas = new ClassInicioSesion();
            if (radioSql.Checked) {
                clas.BdPorDefecto_ = TipoBd.SqlServer.ToString();
            }
            else {
                clas.BdPorDefecto_ = TipoBd.Access.ToString();
            }
            // The server text and the database chosen in "Base Datos" are saved in both modes, so
            // choosing Access still overwrites the stored SQL server.
            clas.SqlServidor_ = texCarpetaBd.Text;
            clas.SqlBaseDatos_ = ComboBd.Text;
            // Each Graba call writes the field named by its key, so the three calls save the three
            // settings in turn.
            clas.Graba("BDDEFECTO");
            clas.Graba("SQLSERVIDOR");
            clas.Graba("SQLBASEDATOS");
            clas.CargaClassParametros();

        }


        /// <summary>
        /// Picks the Access folder; btnCrearBd starts disabled in the designer and is enabled here
        /// only when the folder has no Departamentos.mdb.
        /// </summary>
        private void btnCarpBd_Click(object sender, EventArgs e) {
            folderBrowserDialog1.ShowDialog();
            texCarpAccess.Text = folderBrowserDialog1.SelectedPath;
            if (File.Exists(texCarpAccess.Text + @"\Departamentos.mdb")) {
            }
            else {
                btnCrearBd.Enabled = true;
            }

        }

        private void btnCrearBd_Click(object sender, EventArgs e) {
            CreaBaseAccess(texCarpAccess.Text);
        }

        /// <summary>
        /// Reads the server from ComboServer; because both combos share one binding position this
        /// is the same row the user just chose in ComboSql.
        /// </summary>
        private void ComboSql_SelectionChangeCommitted(object sender, EventArgs e) {
            texCarpetaBd.Text = ComboServer.SelectedValue.ToString();
            SqlConnection objCon = new SqlConnection(new Subruti().ConexionSqlServer(texCarpetaBd.Text, ""));
            ClassParametros.ConexionSqlServer = objCon.ConnectionString;
            objCon.Open();
            DataTable dataTable = objCon.GetSchema("databases");
            objCon.Close();
            dataGridView1.DataSource = dataTable;
            btnBaseDatosBd.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}
