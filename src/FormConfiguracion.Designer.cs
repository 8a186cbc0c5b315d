namespace Departamentos {
    partial class FormConfiguracion {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.texCarpeta = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCrearBase = new System.Windows.Forms.Button();
            this.btnSelecCarpeta = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCrearTablas = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.cboultimos = new System.Windows.Forms.ComboBox();
            this.btnCopiarCarpeta = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btnBaseDatosBd = new System.Windows.Forms.Button();
            this.texBaseDatos = new System.Windows.Forms.TextBox();
            this.texCarpetaBd = new System.Windows.Forms.TextBox();
            this.ComboServer = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnCrearTbAccess = new System.Windows.Forms.Button();
            this.btnCrearBd = new System.Windows.Forms.Button();
            this.btnGuardarPar = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCarpBd = new System.Windows.Forms.Button();
            this.texCarpAccess = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ComboBd = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.texInstancia = new System.Windows.Forms.TextBox();
            this.ComboSql = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioAccess = new System.Windows.Forms.RadioButton();
            this.radioSql = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // texCarpeta
            // 
            this.texCarpeta.Location = new System.Drawing.Point(136, 17);
            this.texCarpeta.Name = "texCarpeta";
            this.texCarpeta.Size = new System.Drawing.Size(562, 20);
            this.texCarpeta.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Carpeta de Base Datos";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnCrearBase
            // 
            this.btnCrearBase.Location = new System.Drawing.Point(170, 106);
            this.btnCrearBase.Name = "btnCrearBase";
            this.btnCrearBase.Size = new System.Drawing.Size(152, 46);
            this.btnCrearBase.TabIndex = 2;
            this.btnCrearBase.Text = "Crear Base Datos";
            this.btnCrearBase.UseVisualStyleBackColor = true;
            this.btnCrearBase.Click += new System.EventHandler(this.btnCrearBase_Click);
            // 
            // btnSelecCarpeta
            // 
            this.btnSelecCarpeta.Location = new System.Drawing.Point(704, 17);
            this.btnSelecCarpeta.Name = "btnSelecCarpeta";
            this.btnSelecCarpeta.Size = new System.Drawing.Size(112, 23);
            this.btnSelecCarpeta.TabIndex = 3;
            this.btnSelecCarpeta.Text = "Seleccionar Carpeta";
            this.btnSelecCarpeta.UseVisualStyleBackColor = true;
            this.btnSelecCarpeta.Click += new System.EventHandler(this.btnSelecCarpeta_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(318, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Tablas Creadas";
            // 
            // btnCrearTablas
            // 
            this.btnCrearTablas.Location = new System.Drawing.Point(449, 106);
            this.btnCrearTablas.Name = "btnCrearTablas";
            this.btnCrearTablas.Size = new System.Drawing.Size(152, 46);
            this.btnCrearTablas.TabIndex = 6;
            this.btnCrearTablas.Text = "Crear Tablas";
            this.btnCrearTablas.UseVisualStyleBackColor = true;
            this.btnCrearTablas.Click += new System.EventHandler(this.BtnTablasBd_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(720, 101);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 57);
            this.btnGuardar.TabIndex = 7;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // cboultimos
            // 
            this.cboultimos.FormattingEnabled = true;
            this.cboultimos.Location = new System.Drawing.Point(136, 43);
            this.cboultimos.Name = "cboultimos";
            this.cboultimos.Size = new System.Drawing.Size(328, 21);
            this.cboultimos.TabIndex = 16;
            this.cboultimos.Visible = false;
            this.cboultimos.SelectionChangeCommitted += new System.EventHandler(this.cboultimos_SelectionChangeCommitted);
            // 
            // btnCopiarCarpeta
            // 
            this.btnCopiarCarpeta.Location = new System.Drawing.Point(704, 46);
            this.btnCopiarCarpeta.Name = "btnCopiarCarpeta";
            this.btnCopiarCarpeta.Size = new System.Drawing.Size(112, 23);
            this.btnCopiarCarpeta.TabIndex = 17;
            this.btnCopiarCarpeta.Text = "Idem Carpeta";
            this.btnCopiarCarpeta.UseVisualStyleBackColor = true;
            this.btnCopiarCarpeta.Click += new System.EventHandler(this.btnCopiarCarpeta_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 22);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 396);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnGuardar);
            this.tabPage1.Controls.Add(this.texCarpeta);
            this.tabPage1.Controls.Add(this.btnCopiarCarpeta);
            this.tabPage1.Controls.Add(this.btnSelecCarpeta);
            this.tabPage1.Controls.Add(this.btnCrearTablas);
            this.tabPage1.Controls.Add(this.cboultimos);
            this.tabPage1.Controls.Add(this.btnCrearBase);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(976, 370);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Alvevik";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(68, 158);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(614, 134);
            this.dataGridView1.TabIndex = 18;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.dataGridView4);
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Controls.Add(this.btnBaseDatosBd);
            this.tabPage2.Controls.Add(this.texBaseDatos);
            this.tabPage2.Controls.Add(this.texCarpetaBd);
            this.tabPage2.Controls.Add(this.ComboServer);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(976, 370);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(675, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(152, 46);
            this.button1.TabIndex = 20;
            this.button1.Text = "Crear Tablas";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.BtnTablasBd_Click);
            // 
            // dataGridView4
            // 
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Location = new System.Drawing.Point(16, 102);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(614, 134);
            this.dataGridView4.TabIndex = 19;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(636, 116);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(216, 95);
            this.listBox1.TabIndex = 4;
            // 
            // btnBaseDatosBd
            // 
            this.btnBaseDatosBd.Location = new System.Drawing.Point(581, 72);
            this.btnBaseDatosBd.Name = "btnBaseDatosBd";
            this.btnBaseDatosBd.Size = new System.Drawing.Size(75, 23);
            this.btnBaseDatosBd.TabIndex = 3;
            this.btnBaseDatosBd.Text = "Crear Bd";
            this.btnBaseDatosBd.UseVisualStyleBackColor = true;
            this.btnBaseDatosBd.Click += new System.EventHandler(this.btnBaseDatosBd_Click);
            // 
            // texBaseDatos
            // 
            this.texBaseDatos.Location = new System.Drawing.Point(102, 76);
            this.texBaseDatos.Name = "texBaseDatos";
            this.texBaseDatos.Size = new System.Drawing.Size(315, 20);
            this.texBaseDatos.TabIndex = 2;
            // 
            // texCarpetaBd
            // 
            this.texCarpetaBd.Location = new System.Drawing.Point(102, 50);
            this.texCarpetaBd.Name = "texCarpetaBd";
            this.texCarpetaBd.Size = new System.Drawing.Size(315, 20);
            this.texCarpetaBd.TabIndex = 1;
            // 
            // ComboServer
            // 
            this.ComboServer.FormattingEnabled = true;
            this.ComboServer.Location = new System.Drawing.Point(102, 22);
            this.ComboServer.Name = "ComboServer";
            this.ComboServer.Size = new System.Drawing.Size(315, 21);
            this.ComboServer.TabIndex = 0;
            this.ComboServer.SelectionChangeCommitted += new System.EventHandler(this.ComboServer_SelectionChangeCommitted);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnCrearTbAccess);
            this.tabPage3.Controls.Add(this.btnCrearBd);
            this.tabPage3.Controls.Add(this.btnGuardarPar);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(976, 370);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Conf. Bd";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnCrearTbAccess
            // 
            this.btnCrearTbAccess.Location = new System.Drawing.Point(488, 251);
            this.btnCrearTbAccess.Name = "btnCrearTbAccess";
            this.btnCrearTbAccess.Size = new System.Drawing.Size(152, 46);
            this.btnCrearTbAccess.TabIndex = 22;
            this.btnCrearTbAccess.Text = "Crear Tablas";
            this.btnCrearTbAccess.UseVisualStyleBackColor = true;
            this.btnCrearTbAccess.Click += new System.EventHandler(this.BtnTablasBd_Click);
            // 
            // btnCrearBd
            // 
            this.btnCrearBd.Enabled = false;
            this.btnCrearBd.Location = new System.Drawing.Point(290, 251);
            this.btnCrearBd.Name = "btnCrearBd";
            this.btnCrearBd.Size = new System.Drawing.Size(152, 46);
            this.btnCrearBd.TabIndex = 9;
            this.btnCrearBd.Text = "Crear Base Datos";
            this.btnCrearBd.UseVisualStyleBackColor = true;
            this.btnCrearBd.Click += new System.EventHandler(this.btnCrearBd_Click);
            // 
            // btnGuardarPar
            // 
            this.btnGuardarPar.Location = new System.Drawing.Point(432, 12);
            this.btnGuardarPar.Name = "btnGuardarPar";
            this.btnGuardarPar.Size = new System.Drawing.Size(75, 57);
            this.btnGuardarPar.TabIndex = 8;
            this.btnGuardarPar.Text = "Guardar";
            this.btnGuardarPar.UseVisualStyleBackColor = true;
            this.btnGuardarPar.Click += new System.EventHandler(this.btnGuardarPar_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCarpBd);
            this.panel3.Controls.Add(this.texCarpAccess);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(485, 75);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(436, 120);
            this.panel3.TabIndex = 2;
            // 
            // btnCarpBd
            // 
            this.btnCarpBd.Location = new System.Drawing.Point(405, 12);
            this.btnCarpBd.Name = "btnCarpBd";
            this.btnCarpBd.Size = new System.Drawing.Size(25, 23);
            this.btnCarpBd.TabIndex = 4;
            this.btnCarpBd.Text = "...";
            this.btnCarpBd.UseVisualStyleBackColor = true;
            this.btnCarpBd.Click += new System.EventHandler(this.btnCarpBd_Click);
            // 
            // texCarpAccess
            // 
            this.texCarpAccess.Location = new System.Drawing.Point(3, 33);
            this.texCarpAccess.Multiline = true;
            this.texCarpAccess.Name = "texCarpAccess";
            this.texCarpAccess.Size = new System.Drawing.Size(427, 20);
            this.texCarpAccess.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Carpeta de Base Datos";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ComboBd);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.texInstancia);
            this.panel2.Controls.Add(this.ComboSql);
            this.panel2.Location = new System.Drawing.Point(6, 75);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(436, 120);
            this.panel2.TabIndex = 1;
            // 
            // ComboBd
            // 
            this.ComboBd.FormattingEnabled = true;
            this.ComboBd.Location = new System.Drawing.Point(104, 70);
            this.ComboBd.Name = "ComboBd";
            this.ComboBd.Size = new System.Drawing.Size(315, 21);
            this.ComboBd.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Base Datos";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Instancia";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Servidor";
            // 
            // texInstancia
            // 
            this.texInstancia.Location = new System.Drawing.Point(104, 45);
            this.texInstancia.Name = "texInstancia";
            this.texInstancia.Size = new System.Drawing.Size(315, 20);
            this.texInstancia.TabIndex = 4;
            // 
            // ComboSql
            // 
            this.ComboSql.FormattingEnabled = true;
            this.ComboSql.Location = new System.Drawing.Point(104, 17);
            this.ComboSql.Name = "ComboSql";
            this.ComboSql.Size = new System.Drawing.Size(315, 21);
            this.ComboSql.TabIndex = 3;
            this.ComboSql.SelectionChangeCommitted += new System.EventHandler(this.ComboSql_SelectionChangeCommitted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioAccess);
            this.panel1.Controls.Add(this.radioSql);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 50);
            this.panel1.TabIndex = 0;
            // 
            // radioAccess
            // 
            this.radioAccess.AutoSize = true;
            this.radioAccess.Location = new System.Drawing.Point(122, 14);
            this.radioAccess.Name = "radioAccess";
            this.radioAccess.Size = new System.Drawing.Size(60, 17);
            this.radioAccess.TabIndex = 1;
            this.radioAccess.Text = "Access";
            this.radioAccess.UseVisualStyleBackColor = true;
            // 
            // radioSql
            // 
            this.radioSql.AutoSize = true;
            this.radioSql.Checked = true;
            this.radioSql.Location = new System.Drawing.Point(21, 14);
            this.radioSql.Name = "radioSql";
            this.radioSql.Size = new System.Drawing.Size(71, 17);
            this.radioSql.TabIndex = 0;
            this.radioSql.TabStop = true;
            this.radioSql.Text = "SqlServer";
            this.radioSql.UseVisualStyleBackColor = true;
            this.radioSql.CheckedChanged += new System.EventHandler(this.radioSql_CheckedChanged);
            // 
            // FormConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 430);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormConfiguracion";
            this.Text = "Configuracion BaseDatos";
            this.Load += new System.EventHandler(this.FormConfiguracion_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox texCarpeta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCrearBase;
        private System.Windows.Forms.Button btnSelecCarpeta;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCrearTablas;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.ComboBox cboultimos;
        private System.Windows.Forms.Button btnCopiarCarpeta;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox ComboServer;
        private System.Windows.Forms.TextBox texCarpetaBd;
        private System.Windows.Forms.TextBox texBaseDatos;
        private System.Windows.Forms.Button btnBaseDatosBd;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnGuardarPar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnCrearTbAccess;
        private System.Windows.Forms.Button btnCarpBd;
        private System.Windows.Forms.TextBox texCarpAccess;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox ComboBd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox texInstancia;
        private System.Windows.Forms.ComboBox ComboSql;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioAccess;
        private System.Windows.Forms.RadioButton radioSql;
        private System.Windows.Forms.Button btnCrearBd;
    }
}
