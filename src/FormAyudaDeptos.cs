/*
 * Lists the rows ClassDepartamentos returns for the building and type given at construction, and
 * lets the user narrow them by number and pick one. Load fetches the table once into Dtt, wraps it
 * in a BindingSource and a DataView, shows building and type in read-only boxes and binds the full
 * list. Each key in the number box rebuilds a LIKE filter on DpNumero. Clicking a row sends its
 * number to the owner through IAyudasVarias and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Departamentos
    {
    public class FormAyudaDeptos : Form
        {
        private DataView Dtv;
        private ClassDepartamentos Deptos = new ClassDepartamentos();
        private BindingSource Source;
        private DataTable Dtt = new DataTable();
        private string Edif = "";
        private string Tip = "1";

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private DataGridView dataGridView1;
        private TextBox texNombre;
        private TextBox TexEdif;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label label4;
        private TextBox TexTipo;

        /// <summary>
        /// Both values are only stored here. Load passes them to RecuperaTabla and shows them in
        /// the read-only boxes.
        /// </summary>
        public FormAyudaDeptos(string Edificio, string Tipo)
            {
            InitializeComponent();
            Edif = Edificio;
            Tip = Tipo;
            }

        /// <summary>
        /// Appends the key character to the trimmed box text and runs the result through the same
        /// DpNumero filter as the number box.
        /// </summary>
        private void TexEdif_KeyPress(object sender, KeyPressEventArgs e)
            {
            string Filtro = TexEdif.Text.Trim() + e.KeyChar.ToString();
            MuestraDeptos(Filtro);
            }

        private void MuestraDeptos(string Filtro)
            {
            this.Cursor = Cursors.WaitCursor;
            Subruti subruti = new Subruti();
            string Linea_Filtro = "";
            string[,] NombresCamposTabla ={ 
					{"DpEdificio","Edificio","c"} ,
					{"DpTipo","Tipo","n"} ,
					{"DpNumero","Numero","c"} ,
					{"DpPiso","Piso","n"} ,
                    {"DpSuperficie","Superficie","2"},
					{"DpPrecio","Precio","2"}
					};
            // A single character shows every row, so "1" lists all and "10" filters to numbers
            // containing "10".
            if (Filtro.Length > 1)
                {
                // Doubling single quotes keeps a typed quote from ending the LIKE literal early, and
                // a typed * % [ or ] is looked for as itself, not read as a wildcard.
                Filtro = Regex.Replace(Filtro.Replace("'", "''"), @"[\[\]*%]", "[$0]");
                Linea_Filtro = "DpNumero LIKE '%" + Filtro + "%' ";
                Dtv.RowFilter = Linea_Filtro;
                Source.Filter = Linea_Filtro;
                dataGridView1.DataSource = Source;
                }
            else
                {
                // Source works on Dtt's default view, so its filter is cleared before binding.
                Source.RemoveFilter();
                dataGridView1.DataSource = Dtt;
                }
            // These columns are hidden after each bind, so they stay hidden whichever source the
            // grid holds.
            string[] NoMostrarlas ={
                 "DpCodigo",
                 "DpBaños",
                 "DpCocina",
                 "DpTerraza",
                 "DpLiving",
                 "DpComprador"
			};
            subruti.FormateaColumDatagrid(NombresCamposTabla, ref dataGridView1);
            subruti.NoMostrarColumna(NoMostrarlas, ref dataGridView1);
            this.Cursor = Cursors.Default;
            }

        private void texNombre_KeyPress(object sender, KeyPressEventArgs e)
            {
            string Filtro = new Subruti().TextoTrasTecla(texNombre.Text, e.KeyChar);
            CultureInfo MiCultura = new CultureInfo("es-CL", false);
            TextInfo Proceso = MiCultura.TextInfo;
            // The text is uppercased with Spanish (Chile) rules before matching, so a typed "b" is
            // searched as "B".
            Filtro = Proceso.ToUpper(Filtro);
            MuestraDeptos(Filtro);
            }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
            {
            if (e.RowIndex >= 0)
                {
                IAyudasVarias frm = this.Owner as IAyudasVarias;
                if(frm != null)
                    {
                    // The same DpNumero value goes to both the code callback and the name
                    // callback.
                    frm.RecuperaCodigoV(dataGridView1.Rows[e.RowIndex].Cells["DpNumero"].Value.ToString());
                    frm.RecuperaNombreV(dataGridView1.Rows[e.RowIndex].Cells["DpNumero"].Value.ToString());
                    }
                this.Close();
                }
            }

        private void FormAyudaDeptos_Load(object sender, EventArgs e)
            {
            this.Cursor = Cursors.WaitCursor;
            Source = new BindingSource();
            // The table is fetched once per opening. Later filtering only changes views over it.
            Dtt = Deptos.RecuperaTabla(Edif, Tip);
            Source.DataSource = Dtt;
            Dtv = new DataView(Dtt) ;
            TexEdif.Text = Edif;
            TexTipo.Text = Tip;
            texNombre.Focus();
            // Empty text falls in the unfiltered branch, so the grid opens with every fetched row.
            MuestraDeptos("");
            this.Cursor = Cursors.Default;
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            this.panel1 = new Panel();
            this.label4 = new Label();
            this.TexTipo = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridView();
            this.texNombre = new TextBox();
            this.TexEdif = new TextBox();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.TexTipo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.texNombre);
            this.panel1.Controls.Add(this.TexEdif);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(765, 371);
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(221, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(28, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Tipo";
            // 
            // TexTipo
            // 
            this.TexTipo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TexTipo.Location = new Point(268, 5);
            this.TexTipo.Name = "TexTipo";
            this.TexTipo.ReadOnly = true;
            this.TexTipo.Size = new Size(78, 21);
            this.TexTipo.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(385, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(24, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Nro";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(90, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Edificio";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(7, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(736, 336);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // texNombre
            // 
            this.texNombre.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.texNombre.Location = new Point(451, 6);
            this.texNombre.Name = "texNombre";
            this.texNombre.Size = new Size(245, 21);
            this.texNombre.TabIndex = 0;
            this.texNombre.KeyPress += new KeyPressEventHandler(this.texNombre_KeyPress);
            // 
            // TexEdif
            // 
            this.TexEdif.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TexEdif.Location = new Point(137, 5);
            this.TexEdif.Name = "TexEdif";
            this.TexEdif.ReadOnly = true;
            this.TexEdif.Size = new Size(78, 21);
            this.TexEdif.TabIndex = 1;
            this.TexEdif.KeyPress += new KeyPressEventHandler(this.TexEdif_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Buscar por:";
            // 
            // FormAyudaDeptos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(789, 407);
            this.Controls.Add(this.panel1);
            this.Name = "FormAyudaDeptos";
            this.Text = "Ayuda Departamentos";
            this.Load += new EventHandler(this.FormAyudaDeptos_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            }
        }
    }
