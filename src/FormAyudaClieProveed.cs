/*
 * Lets the user pick a client or provider from a grid and hands the chosen RUT, check digit and
 * full name back to the owning form. A flag given at construction picks one of two tables loaded
 * through ClassClientes, and with it one of two column-name sets, for the whole life of the form.
 * Load builds a BindingSource and a DataView over that table and opens with a narrow filter. Each
 * key typed in the RUT or name box then rebuilds a LIKE filter or drops it. A cell click reports
 * the row through IProveedores and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;

namespace Departamentos
    {
    public class FormAyudaClieProveed : Form
        {
        /// <summary>
        /// Which box was typed in last. Each KeyPress handler sets it before filtering, and it
        /// starts on the name search.
        /// </summary>
        private string CualBusca = CualFiltro.Nombre.ToString();
        /// <summary>
        /// Second view over the loaded table. Its RowFilter is set alongside Source's, but the grid
        /// is bound to Source.
        /// </summary>
        private DataView Dtv;
        private ClassClientes Clientes = new ClassClientes();
        private BindingSource Source;
        /// <summary>
        /// True selects Clientes.DtDbf_ and the MAEP-prefixed columns; false selects C_DtClientes
        /// and the C-prefixed columns.
        /// </summary>
        private bool DBF = false;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private DataGridView dataGridView1;
        private TextBox texNombre;
        private TextBox texRut;
        private Label label1;
        private Label label3;
        private Label label2;

        /// <summary>
        /// The flag is stored before Load runs, and Load reads it to choose which table to fetch.
        /// </summary>
        public FormAyudaClieProveed(bool Dbf)
            {
            InitializeComponent();
            DBF = Dbf;
            }

        private void texRut_KeyPress(object sender, KeyPressEventArgs e)
            {
            CualBusca = CualFiltro.Rut.ToString();
            string Filtro = new Subruti().TextoTrasTecla(texRut.Text, e.KeyChar);
            MuestraClientes(Filtro);
            }

        /// <summary>
        /// Called on every key press with the text as it will read after that key, so the grid
        /// follows the box as the user types.
        /// </summary>
        private void MuestraClientes(string Filtro)
            {
            this.Cursor = Cursors.WaitCursor;
            Subruti subruti = new Subruti();
            string Linea_Filtro = "";
            // Each row gives a column name, its header text and a format letter for
            // FormateaColumDatagrid. The DBF set below keeps the same headers and order.
            string[,] NombresCamposTabla ={ 
					{"CRut","Rut","n"} ,
					{"CDv","Dv","c"} ,
					{"CNombreRs","Nombre o Razon Social","c"} ,
					{"CApPaterno","Apellido Paterno","c"} ,
					{"CApMaterno","Apellido Materno","c"}
					};
             if (DBF)
                {
                NombresCamposTabla = new string[,]{ 
					{"MAEPRUT","Rut","n"} ,
					{"MAEPDIV","Dv","c"} ,
					{"MAEPRAS","Nombre o Razon Social","c"} ,
					{"MAEPAPE","Apellido Paterno","c"} ,
					{"MAEPAPM","Apellido Materno","c"}
					};
                }
             // Up to two characters show the whole table, so "AB" lists everything and "ABC"
             // filters, and deleting back to two characters restores the full list. Before
             // filtering, a typed apostrophe is doubled so it stays inside the quoted LIKE
             // literal.
             if (Filtro.Length > 2)
                {
                // A typed * % [ or ] is looked for as itself, not read as a LIKE wildcard.
                Filtro = Regex.Replace(Filtro.Replace("'", "''"), @"[\[\]*%]", "[$0]");
                // The name search matches across the three name columns joined with no separator,
                // so with Nombre "ANA" and Paterno "ROJAS" the text "NAROJ" matches.
                if (CualBusca == CualFiltro.Nombre.ToString())
                    {
                    if (DBF)
                        {
                        Linea_Filtro = "MAEPRAS+MAEPAPE+MAEPAPM LIKE '%" + Filtro + "%' ";
                        Dtv.RowFilter = Linea_Filtro;
                        }
                    else
                        {
                        Linea_Filtro = "CNombreRs+CApPaterno+CApMaterno LIKE '%" + Filtro + "%' ";
                        Dtv.RowFilter = Linea_Filtro;
                        }
                   }
                else
                    {
                    if (DBF)
                        {
                        // The numeric RUT column is compared as text, so "123" matches 5123456.
                        Linea_Filtro = "Convert(MAEPRUT, 'System.String') LIKE '%" + Filtro + "%'";
                        Dtv.RowFilter = Linea_Filtro;
                        }
                    else
                        {
                        Linea_Filtro = "Convert(CRut, 'System.String') LIKE '%" + Filtro + "%'";
                        Dtv.RowFilter = Linea_Filtro;
                        }
                     }
                // The grid shows Source, so this is the filter the user sees.
                Source.Filter = Linea_Filtro;
                dataGridView1.DataSource = Source;
                }
            else
                {
               // Full list from whichever table was loaded: Source works on its default view, so its
               // filter is cleared before binding.
               Source.RemoveFilter();
               if(DBF)
                    dataGridView1.DataSource = Clientes.DtDbf_;
                else
                    dataGridView1.DataSource = Clientes.C_DtClientes;
                }
            // Runs after each bind so headers and formats apply to whichever source the grid now
            // holds.
            subruti.FormateaColumDatagrid(NombresCamposTabla, ref dataGridView1);
            this.Cursor = Cursors.Default;
            }

        /// <summary>
        /// Sets the opening view: Source is filtered to rows whose RUT is exactly 999999, so the
        /// grid starts with only those rows until the user types.
        /// </summary>
        private void MuestraClientes()
            {
            string Filtro = "";
            Subruti subruti = new Subruti();
            string[,] NombresCamposTabla ={ 
					{"CRut","Rut","n"} ,
					{"CDv","Dv","c"} ,
					{"CNombreRs","Nombre o Razon Social","c"} ,
					{"CApPaterno","Apellido Paterno","c"} ,
					{"CApMaterno","Apellido Materno","c"}
					};
            Filtro = "CRut=999999";
         if (DBF)
            {
            NombresCamposTabla = new string[,]{ 
					{"MAEPRUT","Rut","n"} ,
					{"MAEPDIV","Dv","c"} ,
					{"MAEPRAS","Nombre o Razon Social","c"} ,
					{"MAEPAPE","Apellido Paterno","c"} ,
					{"MAEPAPM","Apellido Materno","c"}
					};
            Filtro = "MAEPRUT=999999";
            }
            Source.Filter = Filtro;
            dataGridView1.DataSource = Source;
            subruti.FormateaColumDatagrid(NombresCamposTabla, ref dataGridView1);
            this.Cursor = Cursors.Default;
            }

        private void texNombre_KeyPress(object sender, KeyPressEventArgs e)
            {
            CualBusca = CualFiltro.Nombre.ToString();
            // Text does not yet include the key at KeyPress time: it is appended, and a backspace
            // drops the last character.
            string Filtro = new Subruti().TextoTrasTecla(texNombre.Text, e.KeyChar);
            // The text is uppercased with Spanish (Chile) casing rules, so "ñuñoa" becomes "ÑUÑOA"
            // before it reaches the filter. The RUT box gets no such step.
            CultureInfo MiCultura = new CultureInfo("es-CL", false);
            TextInfo Proceso = MiCultura.TextInfo;
            Filtro = Proceso.ToUpper(Filtro);
            MuestraClientes(Filtro);
            }

        /// <summary>
        /// Row index -1 is the header row, so header clicks do nothing. If the owner does not
        /// implement IProveedores, the form still closes but reports nothing.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
            {
            if (e.RowIndex >= 0)
                {
                IProveedores frm = this.Owner as IProveedores;
                if (frm != null)
                    {
                    // The three name parts are trimmed and joined by single spaces, so "ACME" with
                    // two empty surnames becomes "ACME" followed by two spaces.
                    StringBuilder VNombre;
                    if (DBF)
                        {
                        frm.RecuperaRut(dataGridView1.Rows[e.RowIndex].Cells["MAEPRUT"].Value.ToString());
                        frm.RecuperaDig(dataGridView1.Rows[e.RowIndex].Cells["MAEPDIV"].Value.ToString());
                        VNombre = new StringBuilder(dataGridView1.Rows[e.RowIndex].Cells["MAEPRAS"].Value.ToString().Trim());
                        VNombre.Append(" "+dataGridView1.Rows[e.RowIndex].Cells["MAEPAPE"].Value.ToString().Trim());
                        VNombre.Append(" "+dataGridView1.Rows[e.RowIndex].Cells["MAEPAPM"].Value.ToString().Trim());
                        frm.RecuperaNombre(VNombre.ToString());
                        }
                    else
                        {
                        frm.RecuperaRut(dataGridView1.Rows[e.RowIndex].Cells["CRut"].Value.ToString());
                        frm.RecuperaDig(dataGridView1.Rows[e.RowIndex].Cells["CDv"].Value.ToString());
                        VNombre = new StringBuilder(dataGridView1.Rows[e.RowIndex].Cells["CNombreRs"].Value.ToString().Trim());
                        VNombre.Append(" " + dataGridView1.Rows[e.RowIndex].Cells["CApPaterno"].Value.ToString().Trim());
                        VNombre.Append(" " + dataGridView1.Rows[e.RowIndex].Cells["CApMaterno"].Value.ToString().Trim());
                        frm.RecuperaNombre(VNombre.ToString());
                        }
                 }
                this.Close();
                }
            }

        /// <summary>
        /// Source and Dtv must exist before MuestraClientes runs, since both are read there. The
        /// table is fetched first so the BindingSource and the view wrap filled data.
        /// </summary>
        private void FormAyudaClieProveed_Load(object sender, EventArgs e)
            {
            this.Cursor = Cursors.WaitCursor;
            Source = new BindingSource();
            if (DBF)
                { 
                Clientes.RecuperaDbf("");
                Source.DataSource = Clientes.DtDbf_;
                Dtv = new DataView(Clientes.DtDbf_);
                }
            else
                {
                Clientes.RecuperaDatos(false,"");
                Source.DataSource = Clientes.C_DtClientes;
                Dtv = new DataView(Clientes.C_DtClientes);
                }
            texNombre.Focus();
            MuestraClientes();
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

        /// <summary>
        /// Designer layout. The name box has tab index 0 so it takes focus first, and the key-press
        /// and cell-click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
            {
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridView();
            this.texNombre = new TextBox();
            this.texRut = new TextBox();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.texNombre);
            this.panel1.Controls.Add(this.texRut);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(765, 371);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(342, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(44, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Nombre";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(90, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(24, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Rut";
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
            this.texNombre.Location = new Point(392, 6);
            this.texNombre.Name = "texNombre";
            this.texNombre.Size = new Size(294, 21);
            this.texNombre.TabIndex = 0;
            this.texNombre.KeyPress += new KeyPressEventHandler(this.texNombre_KeyPress);
            // 
            // texRut
            // 
            this.texRut.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.texRut.Location = new Point(137, 5);
            this.texRut.Name = "texRut";
            this.texRut.Size = new Size(78, 21);
            this.texRut.TabIndex = 1;
            this.texRut.KeyPress += new KeyPressEventHandler(this.texRut_KeyPress);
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
            // FormAyudaClieProveed
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(789, 407);
            this.Controls.Add(this.panel1);
            this.Name = "FormAyudaClieProveed";
            this.Text = "Ayuda Departamentos";
            this.Load += new EventHandler(this.FormAyudaClieProveed_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            }
        }
    }
