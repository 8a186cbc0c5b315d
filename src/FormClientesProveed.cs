/*
 * Maintains one customer or supplier record, keyed by a RUT number and its check digit, across
 * tabs for main data, branches, credit and payment terms, contacts, and a bulk load from a
 * spreadsheet. Leaving the check-digit box validates the RUT, loads the record into the shared
 * Clientes and Contactos objects, and copies their tables into the controls. Saving runs the
 * reverse path: LlenaClase copies controls into Clientes, Suc or Contactos, and that object's
 * Graba writes it. Each comuna list is rebuilt from the city selected in its paired city combo, so
 * a city must be chosen before a comuna.
 */
namespace Departamentos
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Drawing.Drawing2D;
  using System.Data.OleDb;
  using System.Data;

  /// <summary>Definición de la Clase <see cref="FormClientesProveed"/>.</summary>
  /// <remarks>Implementa la forma para el manejo de Clientes</remarks>
  public class FormClientesProveed : Form, IProveedores
  {
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private Label label10;
    /// <summary>
    /// Holds the RUT without its check digit, at most 8 characters; most handlers parse it with
    /// Convert.ToInt32, and 99999999 still fits in an Int32.
    /// </summary>
    private TextBox texRut;
    private Label label11;
    /// <summary>
    /// Single check-digit character; leaving this box is what triggers validation and loading of
    /// the record.
    /// </summary>
    private TextBox texDv;
    private TextBox texNombre;
    private TextBox texApPaterno;
    private TextBox texApMaterno;
    private TextBox texGiro;
    private TextBox texCalle;
    private TextBox texNumero;
    private TextBox texOficina;
    private Button btnGrabar;
    private Button btnEliminar;
    private Button btnSalir;
    /// <summary>
    /// Grid shown under the "Ultimas Facturas" caption on the client tab; it is read-only for the
    /// user.
    /// </summary>
    private DataGridView dataGridMedidores;
    private Label label15;
    private Label label16;
    private TextBox texTelefono1;
    private TextBox texTelefono2;
    private Label label17;
    private TextBox texCelular;
    private Label label18;
    private TextBox texCorreo;
    private TabControl tabControl1;
    private TabPage tabCliente;
    private TabPage tabContactos;
    private Panel panel3;
    private TextBox texContCargo;
    private Label label33;
    private TextBox texContCorreo1;
    private Label label32;
    private TextBox texContCelu;
    private TextBox texContTel2;
    private TextBox texContTel1;
    private Label label31;
    private TextBox texContCorreo2;
    private Label label30;
    private TextBox texContNombre;
    private Label label29;
    private Label label34;
    private Label label35;
    /// <summary>
    /// Lists every contact of the current RUT; a click loads that contact into the entry fields
    /// above it.
    /// </summary>
    private DataGridView dataGridContactos;
    private Button btnContEliminar;
    private Button btnContGrabar;
    private Button btnCopiaClie;
    private Button btnBuscar;
    private Label label19;
    private Panel panel1;
    private RadioButton radioAmbos;
    private RadioButton radioProveed;
    private RadioButton radioCliente;
    private TabPage tabCredito;
    private ComboBox comboComuna;
    private ComboBox comboCiudad;
    private TabPage tabSucursales;
    private Panel panel4;
    private ComboBox comboBanco;
    private Label label37;
    private Label label14;
    private TextBox texLcSaldo;
    private Label label13;
    private TextBox texLcUtilizado;
    private Label label12;
    private TextBox texLineaCredito;
    /// <summary>
    /// Has three fixed items from the designer; the chosen item's text, not a code, is stored in
    /// the client record.
    /// </summary>
    private ComboBox comboTipoCtaBco;
    private Label label39;
    private TextBox texBcoCuenta;
    private Label label38;
    private TextBox texVilla;
    private Label label40;
    private ComboBox comboCondPago;
    private Label label41;
    private Panel panel5;
    private Panel panel6;
    /// <summary>
    /// Lists all branches of the current RUT; clicking a row reloads that branch into the fields
    /// above.
    /// </summary>
    private DataGridView dataGridView1;
    private TextBox texSucVilla;
    private Label label44;
    private ComboBox comboSucComuna;
    private ComboBox comboSucCiudad;
    private Label label45;
    private TextBox texSucCorreo;
    private Label label46;
    private TextBox texSucCelular;
    private TextBox texSucTelef2;
    private TextBox texSucTelef1;
    private Label label47;
    private Label label48;
    private Label label49;
    private Label label50;
    private Label label51;
    private Label label52;
    private TextBox texSucCalle;
    private TextBox texSucNumero;
    private TextBox texSucOficina;
    private TextBox texSucNombre;
    private Label label43;
    private Label label42;
    private TextBox texSucCodigo;
    private Label label54;
    private Panel panel7;
    private TextBox texSucEncargado;
    private Label label53;
    private Button btnSucEliminar;
    private Button btnSucGrabar;
    private DataGridView dataGridView2;
    private Panel panel8;
    private TextBox texEncargadoPago;
    private Label label56;
    private Label label55;
    /// <summary>
    /// Bound on entering the contacts tab to the current RUT's branches, showing SucNombre and
    /// storing SucCodigo.
    /// </summary>
    private ComboBox comboContSucursal;
    private TextBox texEncargadoCorreo;
    private Label label59;
    private Label label57;
    private TextBox texEncargadoCelu;
    private TextBox texEncargadoTelef2;
    private TextBox texEncargadoTelef;
    private Label label58;
    private ComboBox comboFechPago;
    private Label label61;
    private ComboBox comboFpago;
    private Label label60;
    private ComboBox comboHorPago;
    private Label label62;
    private Label label20;
    private CheckBox checkCobSuc;
    /// <summary>
    /// Error markers placed by ValidaDatos; they are cleared at the start of each validation.
    /// </summary>
    private ErrorProvider errP;
    private TabPage tabPage1;
    private Button btnBuscaArch;
    private Label label21;
    private TextBox texArchivo;
    private OpenFileDialog openFileDialog1;
    private Button btnGrabaCarga;
    /// <summary>
    /// Preview of the spreadsheet picked on the bulk load tab.
    /// </summary>
    private DataGridView dataGridView3;

    /// <summary>
    /// Releases the designer's component container, which owns errP, only on an explicit dispose,
    /// then lets the base form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && // descarta objetos administrados
        this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.texRut = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.texDv = new System.Windows.Forms.TextBox();
      this.texNombre = new System.Windows.Forms.TextBox();
      this.texApPaterno = new System.Windows.Forms.TextBox();
      this.texApMaterno = new System.Windows.Forms.TextBox();
      this.texGiro = new System.Windows.Forms.TextBox();
      this.texCalle = new System.Windows.Forms.TextBox();
      this.texNumero = new System.Windows.Forms.TextBox();
      this.texOficina = new System.Windows.Forms.TextBox();
      this.btnGrabar = new System.Windows.Forms.Button();
      this.btnEliminar = new System.Windows.Forms.Button();
      this.btnSalir = new System.Windows.Forms.Button();
      this.dataGridMedidores = new System.Windows.Forms.DataGridView();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.texTelefono1 = new System.Windows.Forms.TextBox();
      this.texTelefono2 = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.texCelular = new System.Windows.Forms.TextBox();
      this.label18 = new System.Windows.Forms.Label();
      this.texCorreo = new System.Windows.Forms.TextBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabCliente = new System.Windows.Forms.TabPage();
      this.texVilla = new System.Windows.Forms.TextBox();
      this.label40 = new System.Windows.Forms.Label();
      this.comboComuna = new System.Windows.Forms.ComboBox();
      this.comboCiudad = new System.Windows.Forms.ComboBox();
      this.label19 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.radioAmbos = new System.Windows.Forms.RadioButton();
      this.radioProveed = new System.Windows.Forms.RadioButton();
      this.radioCliente = new System.Windows.Forms.RadioButton();
      this.btnBuscar = new System.Windows.Forms.Button();
      this.tabSucursales = new System.Windows.Forms.TabPage();
      this.panel5 = new System.Windows.Forms.Panel();
      this.btnSucEliminar = new System.Windows.Forms.Button();
      this.btnSucGrabar = new System.Windows.Forms.Button();
      this.panel6 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.dataGridView2 = new System.Windows.Forms.DataGridView();
      this.label54 = new System.Windows.Forms.Label();
      this.texSucEncargado = new System.Windows.Forms.TextBox();
      this.label53 = new System.Windows.Forms.Label();
      this.texSucVilla = new System.Windows.Forms.TextBox();
      this.label44 = new System.Windows.Forms.Label();
      this.comboSucComuna = new System.Windows.Forms.ComboBox();
      this.comboSucCiudad = new System.Windows.Forms.ComboBox();
      this.label45 = new System.Windows.Forms.Label();
      this.texSucCorreo = new System.Windows.Forms.TextBox();
      this.label46 = new System.Windows.Forms.Label();
      this.texSucCelular = new System.Windows.Forms.TextBox();
      this.texSucTelef2 = new System.Windows.Forms.TextBox();
      this.texSucTelef1 = new System.Windows.Forms.TextBox();
      this.label47 = new System.Windows.Forms.Label();
      this.label48 = new System.Windows.Forms.Label();
      this.label49 = new System.Windows.Forms.Label();
      this.label50 = new System.Windows.Forms.Label();
      this.label51 = new System.Windows.Forms.Label();
      this.label52 = new System.Windows.Forms.Label();
      this.texSucCalle = new System.Windows.Forms.TextBox();
      this.texSucNumero = new System.Windows.Forms.TextBox();
      this.texSucOficina = new System.Windows.Forms.TextBox();
      this.texSucNombre = new System.Windows.Forms.TextBox();
      this.label43 = new System.Windows.Forms.Label();
      this.label42 = new System.Windows.Forms.Label();
      this.texSucCodigo = new System.Windows.Forms.TextBox();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.tabCredito = new System.Windows.Forms.TabPage();
      this.panel8 = new System.Windows.Forms.Panel();
      this.texEncargadoCorreo = new System.Windows.Forms.TextBox();
      this.label59 = new System.Windows.Forms.Label();
      this.label57 = new System.Windows.Forms.Label();
      this.texEncargadoCelu = new System.Windows.Forms.TextBox();
      this.texEncargadoTelef2 = new System.Windows.Forms.TextBox();
      this.texEncargadoTelef = new System.Windows.Forms.TextBox();
      this.label58 = new System.Windows.Forms.Label();
      this.texEncargadoPago = new System.Windows.Forms.TextBox();
      this.label56 = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label20 = new System.Windows.Forms.Label();
      this.checkCobSuc = new System.Windows.Forms.CheckBox();
      this.comboHorPago = new System.Windows.Forms.ComboBox();
      this.label62 = new System.Windows.Forms.Label();
      this.comboFechPago = new System.Windows.Forms.ComboBox();
      this.label61 = new System.Windows.Forms.Label();
      this.comboFpago = new System.Windows.Forms.ComboBox();
      this.label60 = new System.Windows.Forms.Label();
      this.comboCondPago = new System.Windows.Forms.ComboBox();
      this.label41 = new System.Windows.Forms.Label();
      this.comboTipoCtaBco = new System.Windows.Forms.ComboBox();
      this.label39 = new System.Windows.Forms.Label();
      this.texBcoCuenta = new System.Windows.Forms.TextBox();
      this.label38 = new System.Windows.Forms.Label();
      this.comboBanco = new System.Windows.Forms.ComboBox();
      this.label37 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.texLcSaldo = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.texLcUtilizado = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.texLineaCredito = new System.Windows.Forms.TextBox();
      this.tabContactos = new System.Windows.Forms.TabPage();
      this.label35 = new System.Windows.Forms.Label();
      this.dataGridContactos = new System.Windows.Forms.DataGridView();
      this.panel3 = new System.Windows.Forms.Panel();
      this.label55 = new System.Windows.Forms.Label();
      this.comboContSucursal = new System.Windows.Forms.ComboBox();
      this.btnCopiaClie = new System.Windows.Forms.Button();
      this.btnContEliminar = new System.Windows.Forms.Button();
      this.btnContGrabar = new System.Windows.Forms.Button();
      this.label34 = new System.Windows.Forms.Label();
      this.texContCargo = new System.Windows.Forms.TextBox();
      this.texContCorreo2 = new System.Windows.Forms.TextBox();
      this.label33 = new System.Windows.Forms.Label();
      this.label30 = new System.Windows.Forms.Label();
      this.texContCorreo1 = new System.Windows.Forms.TextBox();
      this.label32 = new System.Windows.Forms.Label();
      this.texContCelu = new System.Windows.Forms.TextBox();
      this.texContTel2 = new System.Windows.Forms.TextBox();
      this.texContTel1 = new System.Windows.Forms.TextBox();
      this.label31 = new System.Windows.Forms.Label();
      this.texContNombre = new System.Windows.Forms.TextBox();
      this.label29 = new System.Windows.Forms.Label();
      this.errP = new System.Windows.Forms.ErrorProvider(this.components);
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.label21 = new System.Windows.Forms.Label();
      this.texArchivo = new System.Windows.Forms.TextBox();
      this.btnBuscaArch = new System.Windows.Forms.Button();
      this.dataGridView3 = new System.Windows.Forms.DataGridView();
      this.btnGrabaCarga = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridMedidores)).BeginInit();
      this.tabControl1.SuspendLayout();
      this.tabCliente.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabSucursales.SuspendLayout();
      this.panel5.SuspendLayout();
      this.panel6.SuspendLayout();
      this.panel7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.tabCredito.SuspendLayout();
      this.panel8.SuspendLayout();
      this.panel4.SuspendLayout();
      this.tabContactos.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridContactos)).BeginInit();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errP)).BeginInit();
      this.tabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(24, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Rut";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(11, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(96, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "Nombre o R.Social";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(11, 58);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(84, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "Apellido Paterno";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(11, 82);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(86, 13);
      this.label4.TabIndex = 3;
      this.label4.Text = "Apellido Materno";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(11, 104);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(26, 13);
      this.label5.TabIndex = 4;
      this.label5.Text = "Giro";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(11, 127);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(30, 13);
      this.label6.TabIndex = 5;
      this.label6.Text = "Calle";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(11, 150);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(44, 13);
      this.label7.TabIndex = 6;
      this.label7.Text = "Numero";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(306, 150);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(40, 13);
      this.label8.TabIndex = 7;
      this.label8.Text = "Oficina";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(306, 228);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(46, 13);
      this.label9.TabIndex = 8;
      this.label9.Text = "Comuna";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(11, 223);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(40, 13);
      this.label10.TabIndex = 9;
      this.label10.Text = "Ciudad";
      // 
      // texRut
      // 
      this.texRut.Location = new System.Drawing.Point(129, 13);
      this.texRut.MaxLength = 8;
      this.texRut.Name = "texRut";
      this.texRut.Size = new System.Drawing.Size(76, 20);
      this.texRut.TabIndex = 0;
      this.texRut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.texRut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Numero_KeyPress);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(207, 17);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(10, 13);
      this.label11.TabIndex = 11;
      this.label11.Text = "-";
      // 
      // texDv
      // 
      this.texDv.Location = new System.Drawing.Point(224, 13);
      this.texDv.MaxLength = 1;
      this.texDv.Name = "texDv";
      this.texDv.Size = new System.Drawing.Size(20, 20);
      this.texDv.TabIndex = 1;
      this.texDv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.texDv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.texDv_KeyPress);
      this.texDv.Leave += new System.EventHandler(this.texDv_Leave);
      // 
      // texNombre
      // 
      this.texNombre.Location = new System.Drawing.Point(129, 36);
      this.texNombre.MaxLength = 40;
      this.texNombre.Name = "texNombre";
      this.texNombre.Size = new System.Drawing.Size(418, 20);
      this.texNombre.TabIndex = 2;
      this.texNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texApPaterno
      // 
      this.texApPaterno.Location = new System.Drawing.Point(129, 59);
      this.texApPaterno.MaxLength = 40;
      this.texApPaterno.Name = "texApPaterno";
      this.texApPaterno.Size = new System.Drawing.Size(418, 20);
      this.texApPaterno.TabIndex = 3;
      this.texApPaterno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texApMaterno
      // 
      this.texApMaterno.Location = new System.Drawing.Point(129, 82);
      this.texApMaterno.MaxLength = 40;
      this.texApMaterno.Name = "texApMaterno";
      this.texApMaterno.Size = new System.Drawing.Size(418, 20);
      this.texApMaterno.TabIndex = 4;
      this.texApMaterno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texGiro
      // 
      this.texGiro.Location = new System.Drawing.Point(129, 105);
      this.texGiro.MaxLength = 40;
      this.texGiro.Name = "texGiro";
      this.texGiro.Size = new System.Drawing.Size(418, 20);
      this.texGiro.TabIndex = 5;
      this.texGiro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texCalle
      // 
      this.texCalle.Location = new System.Drawing.Point(129, 128);
      this.texCalle.MaxLength = 40;
      this.texCalle.Name = "texCalle";
      this.texCalle.Size = new System.Drawing.Size(418, 20);
      this.texCalle.TabIndex = 6;
      this.texCalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texNumero
      // 
      this.texNumero.Location = new System.Drawing.Point(129, 149);
      this.texNumero.MaxLength = 15;
      this.texNumero.Name = "texNumero";
      this.texNumero.Size = new System.Drawing.Size(173, 20);
      this.texNumero.TabIndex = 7;
      this.texNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texOficina
      // 
      this.texOficina.Location = new System.Drawing.Point(361, 149);
      this.texOficina.MaxLength = 6;
      this.texOficina.Name = "texOficina";
      this.texOficina.Size = new System.Drawing.Size(76, 20);
      this.texOficina.TabIndex = 8;
      this.texOficina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // btnGrabar
      // 
      this.btnGrabar.Location = new System.Drawing.Point(456, 469);
      this.btnGrabar.Name = "btnGrabar";
      this.btnGrabar.Size = new System.Drawing.Size(75, 23);
      this.btnGrabar.TabIndex = 0;
      this.btnGrabar.Text = "Grabar";
      this.btnGrabar.UseVisualStyleBackColor = true;
      this.btnGrabar.Click += new System.EventHandler(this.btnGrabar_Click);
      this.btnGrabar.Validating += new System.ComponentModel.CancelEventHandler(this.btnGrabar_Validating);
      // 
      // btnEliminar
      // 
      this.btnEliminar.Enabled = false;
      this.btnEliminar.Location = new System.Drawing.Point(643, 469);
      this.btnEliminar.Name = "btnEliminar";
      this.btnEliminar.Size = new System.Drawing.Size(75, 23);
      this.btnEliminar.TabIndex = 23;
      this.btnEliminar.Text = "Eliminar";
      this.btnEliminar.UseVisualStyleBackColor = true;
      this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
      // 
      // btnSalir
      // 
      this.btnSalir.Location = new System.Drawing.Point(830, 469);
      this.btnSalir.Name = "btnSalir";
      this.btnSalir.Size = new System.Drawing.Size(75, 23);
      this.btnSalir.TabIndex = 24;
      this.btnSalir.Text = "Salir";
      this.btnSalir.UseVisualStyleBackColor = true;
      this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
      // 
      // dataGridMedidores
      // 
      this.dataGridMedidores.AllowUserToAddRows = false;
      this.dataGridMedidores.AllowUserToDeleteRows = false;
      this.dataGridMedidores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridMedidores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridMedidores.Location = new System.Drawing.Point(129, 318);
      this.dataGridMedidores.Name = "dataGridMedidores";
      this.dataGridMedidores.RowHeadersVisible = false;
      this.dataGridMedidores.Size = new System.Drawing.Size(696, 81);
      this.dataGridMedidores.TabIndex = 31;
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(11, 318);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(85, 13);
      this.label15.TabIndex = 32;
      this.label15.Text = "Ultimas Facturas";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(11, 201);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(54, 13);
      this.label16.TabIndex = 33;
      this.label16.Text = "Teléfonos";
      // 
      // texTelefono1
      // 
      this.texTelefono1.Location = new System.Drawing.Point(129, 197);
      this.texTelefono1.MaxLength = 15;
      this.texTelefono1.Name = "texTelefono1";
      this.texTelefono1.Size = new System.Drawing.Size(76, 20);
      this.texTelefono1.TabIndex = 10;
      this.texTelefono1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texTelefono2
      // 
      this.texTelefono2.Location = new System.Drawing.Point(226, 197);
      this.texTelefono2.MaxLength = 15;
      this.texTelefono2.Name = "texTelefono2";
      this.texTelefono2.Size = new System.Drawing.Size(76, 20);
      this.texTelefono2.TabIndex = 11;
      this.texTelefono2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(308, 204);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(39, 13);
      this.label17.TabIndex = 36;
      this.label17.Text = "Celular";
      // 
      // texCelular
      // 
      this.texCelular.Location = new System.Drawing.Point(361, 197);
      this.texCelular.MaxLength = 15;
      this.texCelular.Name = "texCelular";
      this.texCelular.Size = new System.Drawing.Size(76, 20);
      this.texCelular.TabIndex = 12;
      this.texCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(11, 250);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(38, 13);
      this.label18.TabIndex = 38;
      this.label18.Text = "Correo";
      // 
      // texCorreo
      // 
      this.texCorreo.Location = new System.Drawing.Point(129, 244);
      this.texCorreo.MaxLength = 40;
      this.texCorreo.Name = "texCorreo";
      this.texCorreo.Size = new System.Drawing.Size(418, 20);
      this.texCorreo.TabIndex = 15;
      this.texCorreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabCliente);
      this.tabControl1.Controls.Add(this.tabSucursales);
      this.tabControl1.Controls.Add(this.tabCredito);
      this.tabControl1.Controls.Add(this.tabContactos);
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Location = new System.Drawing.Point(12, 12);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(960, 435);
      this.tabControl1.TabIndex = 0;
      // 
      // tabCliente
      // 
      this.tabCliente.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tabCliente.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.tabCliente.Controls.Add(this.texVilla);
      this.tabCliente.Controls.Add(this.label40);
      this.tabCliente.Controls.Add(this.comboComuna);
      this.tabCliente.Controls.Add(this.comboCiudad);
      this.tabCliente.Controls.Add(this.label19);
      this.tabCliente.Controls.Add(this.panel1);
      this.tabCliente.Controls.Add(this.btnBuscar);
      this.tabCliente.Controls.Add(this.texApPaterno);
      this.tabCliente.Controls.Add(this.label17);
      this.tabCliente.Controls.Add(this.texCorreo);
      this.tabCliente.Controls.Add(this.label1);
      this.tabCliente.Controls.Add(this.label18);
      this.tabCliente.Controls.Add(this.label2);
      this.tabCliente.Controls.Add(this.texCelular);
      this.tabCliente.Controls.Add(this.label3);
      this.tabCliente.Controls.Add(this.label4);
      this.tabCliente.Controls.Add(this.texTelefono2);
      this.tabCliente.Controls.Add(this.label5);
      this.tabCliente.Controls.Add(this.texTelefono1);
      this.tabCliente.Controls.Add(this.label6);
      this.tabCliente.Controls.Add(this.label16);
      this.tabCliente.Controls.Add(this.label7);
      this.tabCliente.Controls.Add(this.label15);
      this.tabCliente.Controls.Add(this.label8);
      this.tabCliente.Controls.Add(this.dataGridMedidores);
      this.tabCliente.Controls.Add(this.label9);
      this.tabCliente.Controls.Add(this.label10);
      this.tabCliente.Controls.Add(this.texRut);
      this.tabCliente.Controls.Add(this.label11);
      this.tabCliente.Controls.Add(this.texDv);
      this.tabCliente.Controls.Add(this.texNombre);
      this.tabCliente.Controls.Add(this.texApMaterno);
      this.tabCliente.Controls.Add(this.texGiro);
      this.tabCliente.Controls.Add(this.texCalle);
      this.tabCliente.Controls.Add(this.texNumero);
      this.tabCliente.Controls.Add(this.texOficina);
      this.tabCliente.Location = new System.Drawing.Point(4, 22);
      this.tabCliente.Name = "tabCliente";
      this.tabCliente.Padding = new System.Windows.Forms.Padding(3);
      this.tabCliente.Size = new System.Drawing.Size(952, 409);
      this.tabCliente.TabIndex = 0;
      this.tabCliente.Text = "Cliente";
      this.tabCliente.UseVisualStyleBackColor = true;
      // 
      // texVilla
      // 
      this.texVilla.Location = new System.Drawing.Point(129, 173);
      this.texVilla.MaxLength = 40;
      this.texVilla.Name = "texVilla";
      this.texVilla.Size = new System.Drawing.Size(418, 20);
      this.texVilla.TabIndex = 9;
      this.texVilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label40
      // 
      this.label40.AutoSize = true;
      this.label40.Location = new System.Drawing.Point(11, 173);
      this.label40.Name = "label40";
      this.label40.Size = new System.Drawing.Size(26, 13);
      this.label40.TabIndex = 55;
      this.label40.Text = "Villa";
      // 
      // comboComuna
      // 
      this.comboComuna.FormattingEnabled = true;
      this.comboComuna.Location = new System.Drawing.Point(361, 223);
      this.comboComuna.Name = "comboComuna";
      this.comboComuna.Size = new System.Drawing.Size(171, 21);
      this.comboComuna.TabIndex = 14;
      // 
      // comboCiudad
      // 
      this.comboCiudad.FormattingEnabled = true;
      this.comboCiudad.Location = new System.Drawing.Point(129, 220);
      this.comboCiudad.Name = "comboCiudad";
      this.comboCiudad.Size = new System.Drawing.Size(171, 21);
      this.comboCiudad.TabIndex = 13;
      this.comboCiudad.DropDownClosed += new System.EventHandler(this.comboCiudad_DropDownClosed);
      this.comboCiudad.Leave += new System.EventHandler(this.comboCiudad_Leave);
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(11, 281);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(19, 13);
      this.label19.TabIndex = 52;
      this.label19.Text = "Es";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.radioAmbos);
      this.panel1.Controls.Add(this.radioProveed);
      this.panel1.Controls.Add(this.radioCliente);
      this.panel1.Location = new System.Drawing.Point(129, 271);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(268, 37);
      this.panel1.TabIndex = 16;
      // 
      // radioAmbos
      // 
      this.radioAmbos.AutoSize = true;
      this.radioAmbos.Location = new System.Drawing.Point(196, 10);
      this.radioAmbos.Name = "radioAmbos";
      this.radioAmbos.Size = new System.Drawing.Size(57, 17);
      this.radioAmbos.TabIndex = 2;
      this.radioAmbos.TabStop = true;
      this.radioAmbos.Text = "Ambos";
      this.radioAmbos.UseVisualStyleBackColor = true;
      // 
      // radioProveed
      // 
      this.radioProveed.AutoSize = true;
      this.radioProveed.Location = new System.Drawing.Point(106, 10);
      this.radioProveed.Name = "radioProveed";
      this.radioProveed.Size = new System.Drawing.Size(65, 17);
      this.radioProveed.TabIndex = 1;
      this.radioProveed.TabStop = true;
      this.radioProveed.Text = "Proveed";
      this.radioProveed.UseVisualStyleBackColor = true;
      // 
      // radioCliente
      // 
      this.radioCliente.AutoSize = true;
      this.radioCliente.Location = new System.Drawing.Point(14, 10);
      this.radioCliente.Name = "radioCliente";
      this.radioCliente.Size = new System.Drawing.Size(57, 17);
      this.radioCliente.TabIndex = 0;
      this.radioCliente.TabStop = true;
      this.radioCliente.Text = "Cliente";
      this.radioCliente.UseVisualStyleBackColor = true;
      // 
      // btnBuscar
      // 
      this.btnBuscar.Location = new System.Drawing.Point(298, 11);
      this.btnBuscar.Name = "btnBuscar";
      this.btnBuscar.Size = new System.Drawing.Size(49, 23);
      this.btnBuscar.TabIndex = 50;
      this.btnBuscar.Text = "Buscar";
      this.btnBuscar.UseVisualStyleBackColor = true;
      this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
      // 
      // tabSucursales
      // 
      this.tabSucursales.Controls.Add(this.panel5);
      this.tabSucursales.Location = new System.Drawing.Point(4, 22);
      this.tabSucursales.Name = "tabSucursales";
      this.tabSucursales.Padding = new System.Windows.Forms.Padding(3);
      this.tabSucursales.Size = new System.Drawing.Size(952, 409);
      this.tabSucursales.TabIndex = 5;
      this.tabSucursales.Text = "Sucursales";
      this.tabSucursales.UseVisualStyleBackColor = true;
      this.tabSucursales.Enter += new System.EventHandler(this.tabSucursales_Enter);
      // 
      // panel5
      // 
      this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel5.Controls.Add(this.btnSucEliminar);
      this.panel5.Controls.Add(this.btnSucGrabar);
      this.panel5.Controls.Add(this.panel6);
      this.panel5.Controls.Add(this.dataGridView1);
      this.panel5.Location = new System.Drawing.Point(6, 6);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(926, 397);
      this.panel5.TabIndex = 0;
      // 
      // btnSucEliminar
      // 
      this.btnSucEliminar.Enabled = false;
      this.btnSucEliminar.Location = new System.Drawing.Point(423, 238);
      this.btnSucEliminar.Name = "btnSucEliminar";
      this.btnSucEliminar.Size = new System.Drawing.Size(75, 23);
      this.btnSucEliminar.TabIndex = 24;
      this.btnSucEliminar.Text = "Eliminar";
      this.btnSucEliminar.UseVisualStyleBackColor = true;
      this.btnSucEliminar.Click += new System.EventHandler(this.btnSucEliminar_Click);
      // 
      // btnSucGrabar
      // 
      this.btnSucGrabar.Location = new System.Drawing.Point(248, 238);
      this.btnSucGrabar.Name = "btnSucGrabar";
      this.btnSucGrabar.Size = new System.Drawing.Size(75, 23);
      this.btnSucGrabar.TabIndex = 0;
      this.btnSucGrabar.Text = "Grabar";
      this.btnSucGrabar.UseVisualStyleBackColor = true;
      this.btnSucGrabar.Click += new System.EventHandler(this.btnSucGrabar_Click);
      // 
      // panel6
      // 
      this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel6.Controls.Add(this.panel7);
      this.panel6.Controls.Add(this.label54);
      this.panel6.Controls.Add(this.texSucEncargado);
      this.panel6.Controls.Add(this.label53);
      this.panel6.Controls.Add(this.texSucVilla);
      this.panel6.Controls.Add(this.label44);
      this.panel6.Controls.Add(this.comboSucComuna);
      this.panel6.Controls.Add(this.comboSucCiudad);
      this.panel6.Controls.Add(this.label45);
      this.panel6.Controls.Add(this.texSucCorreo);
      this.panel6.Controls.Add(this.label46);
      this.panel6.Controls.Add(this.texSucCelular);
      this.panel6.Controls.Add(this.texSucTelef2);
      this.panel6.Controls.Add(this.texSucTelef1);
      this.panel6.Controls.Add(this.label47);
      this.panel6.Controls.Add(this.label48);
      this.panel6.Controls.Add(this.label49);
      this.panel6.Controls.Add(this.label50);
      this.panel6.Controls.Add(this.label51);
      this.panel6.Controls.Add(this.label52);
      this.panel6.Controls.Add(this.texSucCalle);
      this.panel6.Controls.Add(this.texSucNumero);
      this.panel6.Controls.Add(this.texSucOficina);
      this.panel6.Controls.Add(this.texSucNombre);
      this.panel6.Controls.Add(this.label43);
      this.panel6.Controls.Add(this.label42);
      this.panel6.Controls.Add(this.texSucCodigo);
      this.panel6.Location = new System.Drawing.Point(12, 15);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(817, 219);
      this.panel6.TabIndex = 1;
      // 
      // panel7
      // 
      this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel7.Controls.Add(this.dataGridView2);
      this.panel7.Location = new System.Drawing.Point(560, 56);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(250, 156);
      this.panel7.TabIndex = 80;
      // 
      // dataGridView2
      // 
      this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView2.Location = new System.Drawing.Point(3, 34);
      this.dataGridView2.Name = "dataGridView2";
      this.dataGridView2.Size = new System.Drawing.Size(240, 119);
      this.dataGridView2.TabIndex = 0;
      // 
      // label54
      // 
      this.label54.AutoSize = true;
      this.label54.Location = new System.Drawing.Point(655, 42);
      this.label54.Name = "label54";
      this.label54.Size = new System.Drawing.Size(81, 13);
      this.label54.TabIndex = 79;
      this.label54.Text = "Horario Entrega";
      // 
      // texSucEncargado
      // 
      this.texSucEncargado.Location = new System.Drawing.Point(136, 186);
      this.texSucEncargado.MaxLength = 40;
      this.texSucEncargado.Name = "texSucEncargado";
      this.texSucEncargado.Size = new System.Drawing.Size(418, 20);
      this.texSucEncargado.TabIndex = 12;
      this.texSucEncargado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label53
      // 
      this.label53.AutoSize = true;
      this.label53.Location = new System.Drawing.Point(18, 189);
      this.label53.Name = "label53";
      this.label53.Size = new System.Drawing.Size(59, 13);
      this.label53.TabIndex = 76;
      this.label53.Text = "Encargado";
      // 
      // texSucVilla
      // 
      this.texSucVilla.Location = new System.Drawing.Point(136, 91);
      this.texSucVilla.MaxLength = 40;
      this.texSucVilla.Name = "texSucVilla";
      this.texSucVilla.Size = new System.Drawing.Size(418, 20);
      this.texSucVilla.TabIndex = 5;
      this.texSucVilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label44
      // 
      this.label44.AutoSize = true;
      this.label44.Location = new System.Drawing.Point(18, 91);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(26, 13);
      this.label44.TabIndex = 74;
      this.label44.Text = "Villa";
      // 
      // comboSucComuna
      // 
      this.comboSucComuna.FormattingEnabled = true;
      this.comboSucComuna.Location = new System.Drawing.Point(368, 140);
      this.comboSucComuna.Name = "comboSucComuna";
      this.comboSucComuna.Size = new System.Drawing.Size(171, 21);
      this.comboSucComuna.TabIndex = 10;
      // 
      // comboSucCiudad
      // 
      this.comboSucCiudad.FormattingEnabled = true;
      this.comboSucCiudad.Location = new System.Drawing.Point(136, 137);
      this.comboSucCiudad.Name = "comboSucCiudad";
      this.comboSucCiudad.Size = new System.Drawing.Size(171, 21);
      this.comboSucCiudad.TabIndex = 9;
      this.comboSucCiudad.DropDownClosed += new System.EventHandler(this.comboSucCiudad_DropDownClosed);
      // 
      // label45
      // 
      this.label45.AutoSize = true;
      this.label45.Location = new System.Drawing.Point(315, 121);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(39, 13);
      this.label45.TabIndex = 70;
      this.label45.Text = "Celular";
      // 
      // texSucCorreo
      // 
      this.texSucCorreo.Location = new System.Drawing.Point(136, 161);
      this.texSucCorreo.MaxLength = 40;
      this.texSucCorreo.Name = "texSucCorreo";
      this.texSucCorreo.Size = new System.Drawing.Size(418, 20);
      this.texSucCorreo.TabIndex = 11;
      this.texSucCorreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label46
      // 
      this.label46.AutoSize = true;
      this.label46.Location = new System.Drawing.Point(18, 167);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(38, 13);
      this.label46.TabIndex = 71;
      this.label46.Text = "Correo";
      // 
      // texSucCelular
      // 
      this.texSucCelular.Location = new System.Drawing.Point(368, 114);
      this.texSucCelular.MaxLength = 15;
      this.texSucCelular.Name = "texSucCelular";
      this.texSucCelular.Size = new System.Drawing.Size(76, 20);
      this.texSucCelular.TabIndex = 8;
      this.texSucCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texSucTelef2
      // 
      this.texSucTelef2.Location = new System.Drawing.Point(233, 114);
      this.texSucTelef2.MaxLength = 15;
      this.texSucTelef2.Name = "texSucTelef2";
      this.texSucTelef2.Size = new System.Drawing.Size(76, 20);
      this.texSucTelef2.TabIndex = 7;
      this.texSucTelef2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texSucTelef1
      // 
      this.texSucTelef1.Location = new System.Drawing.Point(136, 114);
      this.texSucTelef1.MaxLength = 15;
      this.texSucTelef1.Name = "texSucTelef1";
      this.texSucTelef1.Size = new System.Drawing.Size(76, 20);
      this.texSucTelef1.TabIndex = 6;
      this.texSucTelef1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label47
      // 
      this.label47.AutoSize = true;
      this.label47.Location = new System.Drawing.Point(18, 42);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(30, 13);
      this.label47.TabIndex = 57;
      this.label47.Text = "Calle";
      // 
      // label48
      // 
      this.label48.AutoSize = true;
      this.label48.Location = new System.Drawing.Point(18, 118);
      this.label48.Name = "label48";
      this.label48.Size = new System.Drawing.Size(54, 13);
      this.label48.TabIndex = 69;
      this.label48.Text = "Teléfonos";
      // 
      // label49
      // 
      this.label49.AutoSize = true;
      this.label49.Location = new System.Drawing.Point(18, 66);
      this.label49.Name = "label49";
      this.label49.Size = new System.Drawing.Size(44, 13);
      this.label49.TabIndex = 58;
      this.label49.Text = "Numero";
      // 
      // label50
      // 
      this.label50.AutoSize = true;
      this.label50.Location = new System.Drawing.Point(313, 66);
      this.label50.Name = "label50";
      this.label50.Size = new System.Drawing.Size(40, 13);
      this.label50.TabIndex = 60;
      this.label50.Text = "Oficina";
      // 
      // label51
      // 
      this.label51.AutoSize = true;
      this.label51.Location = new System.Drawing.Point(313, 145);
      this.label51.Name = "label51";
      this.label51.Size = new System.Drawing.Size(46, 13);
      this.label51.TabIndex = 63;
      this.label51.Text = "Comuna";
      // 
      // label52
      // 
      this.label52.AutoSize = true;
      this.label52.Location = new System.Drawing.Point(18, 140);
      this.label52.Name = "label52";
      this.label52.Size = new System.Drawing.Size(40, 13);
      this.label52.TabIndex = 65;
      this.label52.Text = "Ciudad";
      // 
      // texSucCalle
      // 
      this.texSucCalle.Location = new System.Drawing.Point(136, 43);
      this.texSucCalle.MaxLength = 40;
      this.texSucCalle.Name = "texSucCalle";
      this.texSucCalle.Size = new System.Drawing.Size(418, 20);
      this.texSucCalle.TabIndex = 2;
      this.texSucCalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texSucNumero
      // 
      this.texSucNumero.Location = new System.Drawing.Point(136, 65);
      this.texSucNumero.MaxLength = 15;
      this.texSucNumero.Name = "texSucNumero";
      this.texSucNumero.Size = new System.Drawing.Size(173, 20);
      this.texSucNumero.TabIndex = 3;
      this.texSucNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texSucOficina
      // 
      this.texSucOficina.Location = new System.Drawing.Point(368, 65);
      this.texSucOficina.MaxLength = 6;
      this.texSucOficina.Name = "texSucOficina";
      this.texSucOficina.Size = new System.Drawing.Size(76, 20);
      this.texSucOficina.TabIndex = 4;
      this.texSucOficina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texSucNombre
      // 
      this.texSucNombre.Location = new System.Drawing.Point(220, 15);
      this.texSucNombre.Name = "texSucNombre";
      this.texSucNombre.Size = new System.Drawing.Size(532, 20);
      this.texSucNombre.TabIndex = 1;
      this.texSucNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label43
      // 
      this.label43.AutoSize = true;
      this.label43.Location = new System.Drawing.Point(170, 18);
      this.label43.Name = "label43";
      this.label43.Size = new System.Drawing.Size(44, 13);
      this.label43.TabIndex = 2;
      this.label43.Text = "Nombre";
      // 
      // label42
      // 
      this.label42.AutoSize = true;
      this.label42.Location = new System.Drawing.Point(18, 18);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(40, 13);
      this.label42.TabIndex = 1;
      this.label42.Text = "Código";
      // 
      // texSucCodigo
      // 
      this.texSucCodigo.Location = new System.Drawing.Point(64, 15);
      this.texSucCodigo.Name = "texSucCodigo";
      this.texSucCodigo.Size = new System.Drawing.Size(100, 20);
      this.texSucCodigo.TabIndex = 0;
      this.texSucCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      this.texSucCodigo.Leave += new System.EventHandler(this.texSucCodigo_Leave);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Location = new System.Drawing.Point(12, 267);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.Size = new System.Drawing.Size(839, 123);
      this.dataGridView1.TabIndex = 0;
      this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
      // 
      // tabCredito
      // 
      this.tabCredito.Controls.Add(this.panel8);
      this.tabCredito.Controls.Add(this.panel4);
      this.tabCredito.Location = new System.Drawing.Point(4, 22);
      this.tabCredito.Name = "tabCredito";
      this.tabCredito.Padding = new System.Windows.Forms.Padding(3);
      this.tabCredito.Size = new System.Drawing.Size(952, 409);
      this.tabCredito.TabIndex = 3;
      this.tabCredito.Text = "Crédito";
      this.tabCredito.UseVisualStyleBackColor = true;
      // 
      // panel8
      // 
      this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel8.Controls.Add(this.texEncargadoCorreo);
      this.panel8.Controls.Add(this.label59);
      this.panel8.Controls.Add(this.label57);
      this.panel8.Controls.Add(this.texEncargadoCelu);
      this.panel8.Controls.Add(this.texEncargadoTelef2);
      this.panel8.Controls.Add(this.texEncargadoTelef);
      this.panel8.Controls.Add(this.label58);
      this.panel8.Controls.Add(this.texEncargadoPago);
      this.panel8.Controls.Add(this.label56);
      this.panel8.Location = new System.Drawing.Point(6, 155);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(855, 100);
      this.panel8.TabIndex = 1;
      // 
      // texEncargadoCorreo
      // 
      this.texEncargadoCorreo.Location = new System.Drawing.Point(114, 55);
      this.texEncargadoCorreo.MaxLength = 40;
      this.texEncargadoCorreo.Name = "texEncargadoCorreo";
      this.texEncargadoCorreo.Size = new System.Drawing.Size(418, 20);
      this.texEncargadoCorreo.TabIndex = 4;
      this.texEncargadoCorreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label59
      // 
      this.label59.AutoSize = true;
      this.label59.Location = new System.Drawing.Point(16, 58);
      this.label59.Name = "label59";
      this.label59.Size = new System.Drawing.Size(38, 13);
      this.label59.TabIndex = 43;
      this.label59.Text = "Correo";
      // 
      // label57
      // 
      this.label57.AutoSize = true;
      this.label57.Location = new System.Drawing.Point(284, 36);
      this.label57.Name = "label57";
      this.label57.Size = new System.Drawing.Size(39, 13);
      this.label57.TabIndex = 41;
      this.label57.Text = "Celular";
      // 
      // texEncargadoCelu
      // 
      this.texEncargadoCelu.Location = new System.Drawing.Point(329, 33);
      this.texEncargadoCelu.MaxLength = 15;
      this.texEncargadoCelu.Name = "texEncargadoCelu";
      this.texEncargadoCelu.Size = new System.Drawing.Size(76, 20);
      this.texEncargadoCelu.TabIndex = 3;
      this.texEncargadoCelu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texEncargadoTelef2
      // 
      this.texEncargadoTelef2.Location = new System.Drawing.Point(200, 33);
      this.texEncargadoTelef2.MaxLength = 15;
      this.texEncargadoTelef2.Name = "texEncargadoTelef2";
      this.texEncargadoTelef2.Size = new System.Drawing.Size(76, 20);
      this.texEncargadoTelef2.TabIndex = 2;
      this.texEncargadoTelef2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texEncargadoTelef
      // 
      this.texEncargadoTelef.Location = new System.Drawing.Point(114, 33);
      this.texEncargadoTelef.MaxLength = 15;
      this.texEncargadoTelef.Name = "texEncargadoTelef";
      this.texEncargadoTelef.Size = new System.Drawing.Size(76, 20);
      this.texEncargadoTelef.TabIndex = 1;
      this.texEncargadoTelef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label58
      // 
      this.label58.AutoSize = true;
      this.label58.Location = new System.Drawing.Point(16, 36);
      this.label58.Name = "label58";
      this.label58.Size = new System.Drawing.Size(54, 13);
      this.label58.TabIndex = 40;
      this.label58.Text = "Teléfonos";
      // 
      // texEncargadoPago
      // 
      this.texEncargadoPago.Location = new System.Drawing.Point(114, 9);
      this.texEncargadoPago.MaxLength = 40;
      this.texEncargadoPago.Name = "texEncargadoPago";
      this.texEncargadoPago.Size = new System.Drawing.Size(418, 20);
      this.texEncargadoPago.TabIndex = 0;
      this.texEncargadoPago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label56
      // 
      this.label56.AutoSize = true;
      this.label56.Location = new System.Drawing.Point(16, 12);
      this.label56.Name = "label56";
      this.label56.Size = new System.Drawing.Size(92, 13);
      this.label56.TabIndex = 10;
      this.label56.Text = "Encargado Pagos";
      // 
      // panel4
      // 
      this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel4.Controls.Add(this.label20);
      this.panel4.Controls.Add(this.checkCobSuc);
      this.panel4.Controls.Add(this.comboHorPago);
      this.panel4.Controls.Add(this.label62);
      this.panel4.Controls.Add(this.comboFechPago);
      this.panel4.Controls.Add(this.label61);
      this.panel4.Controls.Add(this.comboFpago);
      this.panel4.Controls.Add(this.label60);
      this.panel4.Controls.Add(this.comboCondPago);
      this.panel4.Controls.Add(this.label41);
      this.panel4.Controls.Add(this.comboTipoCtaBco);
      this.panel4.Controls.Add(this.label39);
      this.panel4.Controls.Add(this.texBcoCuenta);
      this.panel4.Controls.Add(this.label38);
      this.panel4.Controls.Add(this.comboBanco);
      this.panel4.Controls.Add(this.label37);
      this.panel4.Controls.Add(this.label14);
      this.panel4.Controls.Add(this.texLcSaldo);
      this.panel4.Controls.Add(this.label13);
      this.panel4.Controls.Add(this.texLcUtilizado);
      this.panel4.Controls.Add(this.label12);
      this.panel4.Controls.Add(this.texLineaCredito);
      this.panel4.Location = new System.Drawing.Point(6, 6);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(855, 131);
      this.panel4.TabIndex = 0;
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(16, 103);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(98, 13);
      this.label20.TabIndex = 29;
      this.label20.Text = "Cobrar por sucursal";
      // 
      // checkCobSuc
      // 
      this.checkCobSuc.AutoSize = true;
      this.checkCobSuc.Location = new System.Drawing.Point(119, 103);
      this.checkCobSuc.Name = "checkCobSuc";
      this.checkCobSuc.Size = new System.Drawing.Size(15, 14);
      this.checkCobSuc.TabIndex = 7;
      this.checkCobSuc.UseVisualStyleBackColor = true;
      // 
      // comboHorPago
      // 
      this.comboHorPago.FormattingEnabled = true;
      this.comboHorPago.Location = new System.Drawing.Point(349, 100);
      this.comboHorPago.Name = "comboHorPago";
      this.comboHorPago.Size = new System.Drawing.Size(433, 21);
      this.comboHorPago.TabIndex = 8;
      // 
      // label62
      // 
      this.label62.AutoSize = true;
      this.label62.Location = new System.Drawing.Point(284, 103);
      this.label62.Name = "label62";
      this.label62.Size = new System.Drawing.Size(68, 13);
      this.label62.TabIndex = 26;
      this.label62.Text = "Horario pago";
      // 
      // comboFechPago
      // 
      this.comboFechPago.FormattingEnabled = true;
      this.comboFechPago.Location = new System.Drawing.Point(609, 74);
      this.comboFechPago.Name = "comboFechPago";
      this.comboFechPago.Size = new System.Drawing.Size(173, 21);
      this.comboFechPago.TabIndex = 6;
      // 
      // label61
      // 
      this.label61.AutoSize = true;
      this.label61.Location = new System.Drawing.Point(535, 78);
      this.label61.Name = "label61";
      this.label61.Size = new System.Drawing.Size(69, 13);
      this.label61.TabIndex = 24;
      this.label61.Text = "Fechas pago";
      // 
      // comboFpago
      // 
      this.comboFpago.FormattingEnabled = true;
      this.comboFpago.Location = new System.Drawing.Point(349, 74);
      this.comboFpago.Name = "comboFpago";
      this.comboFpago.Size = new System.Drawing.Size(173, 21);
      this.comboFpago.TabIndex = 5;
      // 
      // label60
      // 
      this.label60.AutoSize = true;
      this.label60.Location = new System.Drawing.Point(284, 74);
      this.label60.Name = "label60";
      this.label60.Size = new System.Drawing.Size(64, 13);
      this.label60.TabIndex = 22;
      this.label60.Text = "Forma Pago";
      // 
      // comboCondPago
      // 
      this.comboCondPago.FormattingEnabled = true;
      this.comboCondPago.Location = new System.Drawing.Point(103, 71);
      this.comboCondPago.Name = "comboCondPago";
      this.comboCondPago.Size = new System.Drawing.Size(173, 21);
      this.comboCondPago.TabIndex = 4;
      // 
      // label41
      // 
      this.label41.AutoSize = true;
      this.label41.Location = new System.Drawing.Point(16, 71);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(60, 13);
      this.label41.TabIndex = 20;
      this.label41.Text = "Cond.Pago";
      // 
      // comboTipoCtaBco
      // 
      this.comboTipoCtaBco.FormattingEnabled = true;
      this.comboTipoCtaBco.Items.AddRange(new object[] {
            "Cuenta Corriente",
            "Cuenta Vista",
            "Cuenta Rut"});
      this.comboTipoCtaBco.Location = new System.Drawing.Point(606, 45);
      this.comboTipoCtaBco.Name = "comboTipoCtaBco";
      this.comboTipoCtaBco.Size = new System.Drawing.Size(173, 21);
      this.comboTipoCtaBco.TabIndex = 3;
      // 
      // label39
      // 
      this.label39.AutoSize = true;
      this.label39.Location = new System.Drawing.Point(535, 45);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(28, 13);
      this.label39.TabIndex = 18;
      this.label39.Text = "Tipo";
      // 
      // texBcoCuenta
      // 
      this.texBcoCuenta.Location = new System.Drawing.Point(346, 42);
      this.texBcoCuenta.MaxLength = 15;
      this.texBcoCuenta.Name = "texBcoCuenta";
      this.texBcoCuenta.Size = new System.Drawing.Size(173, 20);
      this.texBcoCuenta.TabIndex = 2;
      this.texBcoCuenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label38
      // 
      this.label38.AutoSize = true;
      this.label38.Location = new System.Drawing.Point(282, 45);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(41, 13);
      this.label38.TabIndex = 16;
      this.label38.Text = "Cuenta";
      // 
      // comboBanco
      // 
      this.comboBanco.FormattingEnabled = true;
      this.comboBanco.Location = new System.Drawing.Point(103, 45);
      this.comboBanco.Name = "comboBanco";
      this.comboBanco.Size = new System.Drawing.Size(173, 21);
      this.comboBanco.TabIndex = 1;
      // 
      // label37
      // 
      this.label37.AutoSize = true;
      this.label37.Location = new System.Drawing.Point(16, 45);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(38, 13);
      this.label37.TabIndex = 14;
      this.label37.Text = "Banco";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(535, 21);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(56, 13);
      this.label14.TabIndex = 13;
      this.label14.Text = "Disponible";
      // 
      // texLcSaldo
      // 
      this.texLcSaldo.Location = new System.Drawing.Point(606, 18);
      this.texLcSaldo.MaxLength = 15;
      this.texLcSaldo.Name = "texLcSaldo";
      this.texLcSaldo.Size = new System.Drawing.Size(173, 20);
      this.texLcSaldo.TabIndex = 12;
      this.texLcSaldo.Text = "0";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(282, 21);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(47, 13);
      this.label13.TabIndex = 11;
      this.label13.Text = "Utilizado";
      // 
      // texLcUtilizado
      // 
      this.texLcUtilizado.Location = new System.Drawing.Point(346, 18);
      this.texLcUtilizado.MaxLength = 15;
      this.texLcUtilizado.Name = "texLcUtilizado";
      this.texLcUtilizado.Size = new System.Drawing.Size(173, 20);
      this.texLcUtilizado.TabIndex = 10;
      this.texLcUtilizado.Text = "0";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(16, 21);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(69, 13);
      this.label12.TabIndex = 9;
      this.label12.Text = "Linea Credito";
      // 
      // texLineaCredito
      // 
      this.texLineaCredito.Location = new System.Drawing.Point(103, 18);
      this.texLineaCredito.MaxLength = 15;
      this.texLineaCredito.Name = "texLineaCredito";
      this.texLineaCredito.Size = new System.Drawing.Size(173, 20);
      this.texLineaCredito.TabIndex = 0;
      this.texLineaCredito.Text = "0";
      this.texLineaCredito.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Numero_KeyPress);
      // 
      // tabContactos
      // 
      this.tabContactos.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tabContactos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.tabContactos.Controls.Add(this.label35);
      this.tabContactos.Controls.Add(this.dataGridContactos);
      this.tabContactos.Controls.Add(this.panel3);
      this.tabContactos.Location = new System.Drawing.Point(4, 22);
      this.tabContactos.Name = "tabContactos";
      this.tabContactos.Size = new System.Drawing.Size(952, 409);
      this.tabContactos.TabIndex = 2;
      this.tabContactos.Text = "Contactos";
      this.tabContactos.UseVisualStyleBackColor = true;
      this.tabContactos.Enter += new System.EventHandler(this.tabContactos_Enter);
      // 
      // label35
      // 
      this.label35.AutoSize = true;
      this.label35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label35.Location = new System.Drawing.Point(314, 4);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(93, 22);
      this.label35.TabIndex = 2;
      this.label35.Text = "Contactos";
      // 
      // dataGridContactos
      // 
      this.dataGridContactos.AllowUserToAddRows = false;
      this.dataGridContactos.AllowUserToDeleteRows = false;
      this.dataGridContactos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridContactos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridContactos.Location = new System.Drawing.Point(24, 189);
      this.dataGridContactos.Name = "dataGridContactos";
      this.dataGridContactos.RowHeadersVisible = false;
      this.dataGridContactos.Size = new System.Drawing.Size(767, 190);
      this.dataGridContactos.TabIndex = 1;
      this.dataGridContactos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridContactos_CellClick);
      // 
      // panel3
      // 
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel3.Controls.Add(this.label55);
      this.panel3.Controls.Add(this.comboContSucursal);
      this.panel3.Controls.Add(this.btnCopiaClie);
      this.panel3.Controls.Add(this.btnContEliminar);
      this.panel3.Controls.Add(this.btnContGrabar);
      this.panel3.Controls.Add(this.label34);
      this.panel3.Controls.Add(this.texContCargo);
      this.panel3.Controls.Add(this.texContCorreo2);
      this.panel3.Controls.Add(this.label33);
      this.panel3.Controls.Add(this.label30);
      this.panel3.Controls.Add(this.texContCorreo1);
      this.panel3.Controls.Add(this.label32);
      this.panel3.Controls.Add(this.texContCelu);
      this.panel3.Controls.Add(this.texContTel2);
      this.panel3.Controls.Add(this.texContTel1);
      this.panel3.Controls.Add(this.label31);
      this.panel3.Controls.Add(this.texContNombre);
      this.panel3.Controls.Add(this.label29);
      this.panel3.Location = new System.Drawing.Point(24, 29);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(767, 121);
      this.panel3.TabIndex = 0;
      // 
      // label55
      // 
      this.label55.AutoSize = true;
      this.label55.Location = new System.Drawing.Point(562, 44);
      this.label55.Name = "label55";
      this.label55.Size = new System.Drawing.Size(48, 13);
      this.label55.TabIndex = 49;
      this.label55.Text = "Sucursal";
      // 
      // comboContSucursal
      // 
      this.comboContSucursal.FormattingEnabled = true;
      this.comboContSucursal.Location = new System.Drawing.Point(617, 36);
      this.comboContSucursal.Name = "comboContSucursal";
      this.comboContSucursal.Size = new System.Drawing.Size(138, 21);
      this.comboContSucursal.TabIndex = 5;
      // 
      // btnCopiaClie
      // 
      this.btnCopiaClie.Location = new System.Drawing.Point(494, 6);
      this.btnCopiaClie.Name = "btnCopiaClie";
      this.btnCopiaClie.Size = new System.Drawing.Size(75, 23);
      this.btnCopiaClie.TabIndex = 47;
      this.btnCopiaClie.Text = "Idem Cliente";
      this.btnCopiaClie.UseVisualStyleBackColor = true;
      this.btnCopiaClie.Click += new System.EventHandler(this.btnCopiaClie_Click);
      // 
      // btnContEliminar
      // 
      this.btnContEliminar.Location = new System.Drawing.Point(641, 63);
      this.btnContEliminar.Name = "btnContEliminar";
      this.btnContEliminar.Size = new System.Drawing.Size(75, 23);
      this.btnContEliminar.TabIndex = 8;
      this.btnContEliminar.Text = "Eliminar";
      this.btnContEliminar.Click += new System.EventHandler(this.btnContEliminar_Click);
      this.btnContEliminar.UseVisualStyleBackColor = true;
      // 
      // btnContGrabar
      // 
      this.btnContGrabar.Location = new System.Drawing.Point(539, 64);
      this.btnContGrabar.Name = "btnContGrabar";
      this.btnContGrabar.Size = new System.Drawing.Size(75, 23);
      this.btnContGrabar.TabIndex = 8;
      this.btnContGrabar.Text = "Grabar";
      this.btnContGrabar.UseVisualStyleBackColor = true;
      this.btnContGrabar.Click += new System.EventHandler(this.btnContGrabar_Click);
      // 
      // label34
      // 
      this.label34.AutoSize = true;
      this.label34.Location = new System.Drawing.Point(265, 38);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(39, 13);
      this.label34.TabIndex = 46;
      this.label34.Text = "Celular";
      // 
      // texContCargo
      // 
      this.texContCargo.Location = new System.Drawing.Point(617, 9);
      this.texContCargo.MaxLength = 20;
      this.texContCargo.Name = "texContCargo";
      this.texContCargo.Size = new System.Drawing.Size(138, 20);
      this.texContCargo.TabIndex = 1;
      this.texContCargo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // texContCorreo2
      // 
      this.texContCorreo2.Location = new System.Drawing.Point(72, 81);
      this.texContCorreo2.MaxLength = 40;
      this.texContCorreo2.Name = "texContCorreo2";
      this.texContCorreo2.Size = new System.Drawing.Size(418, 20);
      this.texContCorreo2.TabIndex = 7;
      this.texContCorreo2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(575, 16);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(35, 13);
      this.label33.TabIndex = 44;
      this.label33.Text = "Cargo";
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(13, 88);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(47, 13);
      this.label30.TabIndex = 2;
      this.label30.Text = "Correo 2";
      // 
      // texContCorreo1
      // 
      this.texContCorreo1.Location = new System.Drawing.Point(72, 57);
      this.texContCorreo1.MaxLength = 40;
      this.texContCorreo1.Name = "texContCorreo1";
      this.texContCorreo1.Size = new System.Drawing.Size(418, 20);
      this.texContCorreo1.TabIndex = 6;
      this.texContCorreo1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(13, 64);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(47, 13);
      this.label32.TabIndex = 42;
      this.label32.Text = "Correo 1";
      // 
      // texContCelu
      // 
      this.texContCelu.Location = new System.Drawing.Point(325, 33);
      this.texContCelu.MaxLength = 15;
      this.texContCelu.Name = "texContCelu";
      this.texContCelu.Size = new System.Drawing.Size(76, 20);
      this.texContCelu.TabIndex = 4;
      this.texContCelu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.texContCelu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Numero_KeyPress);
      // 
      // texContTel2
      // 
      this.texContTel2.Location = new System.Drawing.Point(169, 33);
      this.texContTel2.MaxLength = 15;
      this.texContTel2.Name = "texContTel2";
      this.texContTel2.Size = new System.Drawing.Size(76, 20);
      this.texContTel2.TabIndex = 3;
      this.texContTel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.texContTel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Numero_KeyPress);
      // 
      // texContTel1
      // 
      this.texContTel1.Location = new System.Drawing.Point(72, 33);
      this.texContTel1.MaxLength = 15;
      this.texContTel1.Name = "texContTel1";
      this.texContTel1.Size = new System.Drawing.Size(76, 20);
      this.texContTel1.TabIndex = 2;
      this.texContTel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.texContTel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Numero_KeyPress);
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(13, 40);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(54, 13);
      this.label31.TabIndex = 38;
      this.label31.Text = "Teléfonos";
      // 
      // texContNombre
      // 
      this.texContNombre.Location = new System.Drawing.Point(72, 9);
      this.texContNombre.MaxLength = 40;
      this.texContNombre.Name = "texContNombre";
      this.texContNombre.Size = new System.Drawing.Size(411, 20);
      this.texContNombre.TabIndex = 0;
      this.texContNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Texto_KeyPress);
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(13, 16);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(44, 13);
      this.label29.TabIndex = 0;
      this.label29.Text = "Nombre";
      // 
      // errP
      // 
      this.errP.ContainerControl = this;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.btnGrabaCarga);
      this.tabPage1.Controls.Add(this.dataGridView3);
      this.tabPage1.Controls.Add(this.btnBuscaArch);
      this.tabPage1.Controls.Add(this.label21);
      this.tabPage1.Controls.Add(this.texArchivo);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(952, 409);
      this.tabPage1.TabIndex = 6;
      this.tabPage1.Text = "Carga  Masiva";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(64, 30);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(43, 13);
      this.label21.TabIndex = 3;
      this.label21.Text = "Archivo";
      this.label21.Click += new System.EventHandler(this.label21_Click);
      // 
      // texArchivo
      // 
      this.texArchivo.Location = new System.Drawing.Point(182, 30);
      this.texArchivo.MaxLength = 40;
      this.texArchivo.Name = "texArchivo";
      this.texArchivo.Size = new System.Drawing.Size(418, 20);
      this.texArchivo.TabIndex = 4;
      this.texArchivo.TextChanged += new System.EventHandler(this.texArchivo_TextChanged);
      // 
      // btnBuscaArch
      // 
      this.btnBuscaArch.Location = new System.Drawing.Point(606, 30);
      this.btnBuscaArch.Name = "btnBuscaArch";
      this.btnBuscaArch.Size = new System.Drawing.Size(31, 23);
      this.btnBuscaArch.TabIndex = 51;
      this.btnBuscaArch.Text = "...";
      this.btnBuscaArch.UseVisualStyleBackColor = true;
      this.btnBuscaArch.Click += new System.EventHandler(this.btnBuscaArch_Click);
      // 
      // dataGridView3
      // 
      this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView3.Location = new System.Drawing.Point(35, 116);
      this.dataGridView3.Name = "dataGridView3";
      this.dataGridView3.Size = new System.Drawing.Size(888, 246);
      this.dataGridView3.TabIndex = 52;
      this.dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellContentClick);
      // 
      // btnGrabaCarga
      // 
      this.btnGrabaCarga.Location = new System.Drawing.Point(786, 87);
      this.btnGrabaCarga.Name = "btnGrabaCarga";
      this.btnGrabaCarga.Size = new System.Drawing.Size(88, 23);
      this.btnGrabaCarga.TabIndex = 53;
      this.btnGrabaCarga.Text = "Graba";
      this.btnGrabaCarga.UseVisualStyleBackColor = true;
      this.btnGrabaCarga.Click += new System.EventHandler(this.btnGrabaCarga_Click);
      // 
      // FormClientesProveed
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(992, 502);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.btnSalir);
      this.Controls.Add(this.btnEliminar);
      this.Controls.Add(this.btnGrabar);
      this.Name = "FormClientesProveed";
      this.Text = "Mantención de Clientes/Proveedores";
      this.Load += new System.EventHandler(this.FormClientesProveed_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridMedidores)).EndInit();
      this.tabControl1.ResumeLayout(false);
      this.tabCliente.ResumeLayout(false);
      this.tabCliente.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabSucursales.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      this.panel7.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.tabCredito.ResumeLayout(false);
      this.panel8.ResumeLayout(false);
      this.panel8.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.tabContactos.ResumeLayout(false);
      this.tabContactos.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridContactos)).EndInit();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errP)).EndInit();
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    #region Constructor

    /// <summary>Inicializa una nueva instancia de la clase <see cref="FormClientesProveed"/>.</summary>
    public FormClientesProveed(string Rut,string Dv)
    {
      // Must run first, since the text boxes assigned below are created here.
      this.InitializeComponent();
      // A blank Rut leaves both boxes empty, and Rut must not be null or Trim throws. Setting the
      // texts loads nothing; the lookup runs only when texDv loses focus.
      if (Rut.Trim().Length>0){
          texRut.Text = Rut;
          texDv.Text = Dv;

      }
    }
#endregion

#region <Metodos>



#endregion

#region EventosContol

    /// <summary>
    /// These three objects hold the record being edited and are shared by every handler. Suc is
    /// replaced by a new instance on entering the branches tab and on a branch row click, so it
    /// always belongs to the RUT typed when that happened.
    /// </summary>
    private ClassContactos Contactos = new ClassContactos();
    ClassClientes Clientes = new ClassClientes();
    ClassSucursal Suc = new ClassSucursal();
    ClassError Err = new ClassError();
    /// <summary>
    /// Current month and year as unpadded strings (month 3 gives "3"), taken when the form is built
    /// and passed to every LlenaCombo call in the load handler.
    /// </summary>
    String MesC = DateTime.Now.Month.ToString();
    String AñoC = DateTime.Now.Year.ToString();

    /// <summary>
    /// Only sets the text; no lookup runs until the check digit arrives.
    /// </summary>
    public void RecuperaRut(string RutPro)
    {
      texRut.Text = RutPro;
    }

    /// <summary>
    /// Calls the Leave handler directly so validation and loading run without the user leaving the
    /// box; RecuperaRut must be called first, or the old RUT is checked against the new digit.
    /// </summary>
    public void RecuperaDig(string Dig)
    {
      texDv.Text = Dig;
      texDv_Leave(new object(), new EventArgs());
    }

    public void RecuperaNombre(string Nombre)
    {
     
    }

    /// <summary>
    /// Validates, copies the controls into Clientes and saves. On success both the main fields and
    /// the contact fields are cleared for the next entry; a failed Graba shows nothing here.
    /// </summary>
    private void btnGrabar_Click(object sender, EventArgs e)
    {
      Boolean ok = ValidaDatos();
      if (ok)
      {
        // The RUT is not copied by LlenaClase; Clientes.C_CRut keeps the value set by the last
        // texDv_Leave lookup or bulk load row, so the record is saved under that RUT.
        LlenaClase("Cliente");
        if (Clientes.Graba())
        {
          MessageBox.Show("Grabación exitosa");
          LimpiayLlena(true);
          LimpiaYLlenaContactos(true);
        }
      }
      else
      {
        MessageBox.Show("Existen datos erroneos");
      }
    }

    /// <summary>
    /// Copies one group of controls into its business object, chosen by the string Cual; any other
    /// string copies nothing.
    /// </summary>
    private void LlenaClase(string Cual)
    {
      switch (Cual)
      {
        case "Cliente":

            Clientes.C_CDv = texDv.Text;
            Clientes.C_CApMaterno = texApMaterno.Text;
            Clientes.C_CApPaterno = texApPaterno.Text;
            Clientes.C_CNombreRs = texNombre.Text;
            Clientes.C_CGiro = texGiro.Text;
            Clientes.C_CCalle = texCalle.Text;
            Clientes.C_CNumero = texNumero.Text;
            Clientes.C_COficina = texOficina.Text;
            Clientes.C_CVilla = texVilla.Text;
            // Each combo read with SelectedValue.ToString() must have a selected value, or the
            // call throws.
            Clientes.C_CCiudadCodigo = comboCiudad.SelectedValue.ToString();
            Clientes.C_CCiudadNombre = comboCiudad.Text;
            Clientes.C_CComunaCodigo = comboComuna.SelectedValue.ToString();
            Clientes.C_CComunaNombre = comboComuna.Text;
            Clientes.C_CTelefono = texTelefono1.Text;
            Clientes.C_CTelefono2 = texTelefono2.Text;
            Clientes.C_CCelular = texCelular.Text;
            Clientes.C_CCorreo = texCorreo.Text;
            // Key filtering does not stop an empty box, and Convert.ToInt64 throws on empty text.
            Clientes.C_CLineaCredito = Convert.ToInt64(texLineaCredito.Text);
            // Convert.ToInt32 on a null SelectedValue returns 0 instead of throwing.
            Clientes.C_CBanco = Convert.ToInt32(comboBanco.SelectedValue);
            // Reset before the optional assignment so an account type from an earlier record is
            // not kept when none is chosen.
            Clientes.C_CTipoTipoCta = "";
            Clientes.C_CBcoCuenta = texBcoCuenta.Text;
            if (comboTipoCtaBco.SelectedItem != null)
            {
                Clientes.C_CTipoTipoCta = comboTipoCtaBco.SelectedItem.ToString();
            }

            Clientes.C_CCondPago = comboCondPago.SelectedValue.ToString();
            Clientes.C_CHorapago = comboHorPago.SelectedValue.ToString();
            Clientes.C_CCobrarPorSucursal = checkCobSuc.Checked;
            Clientes.C_CFechpago = comboFechPago.SelectedValue.ToString();
            Clientes.C_CFpago = comboFpago.SelectedValue.ToString();

            // Writes the radio-button choice into C_CClieProv.
            ClieProve(false);

            Clientes.C_CEncargadoPago = texEncargadoPago.Text;
            Clientes.C_CEncargadoTelef = texEncargadoTelef.Text;
            Clientes.C_CEncargadoTelef2 = texEncargadoTelef2.Text;
            Clientes.C_CEncargadoCelu = texEncargadoCelu.Text;
            Clientes.C_CEncargadoCorreo = texEncargadoCorreo.Text;

            break;
        case "Sucursal":
            Suc.S_SucCodigo=texSucCodigo.Text;
            Suc.S_SucNombre=texSucNombre.Text;
            Suc.S_SucCalle=texSucCalle.Text;
            Suc.S_SucNumero=texSucNumero.Text;
            Suc.S_SucOficina=texSucOficina.Text;
            Suc.S_SucComunaCodigo = comboSucComuna.SelectedValue.ToString();
            Suc.S_SucComunaNombre = comboSucComuna.Text;
            Suc.S_SucCiudadCodigo = comboSucCiudad.SelectedValue.ToString();
            Suc.S_SucCiudadNombre = comboSucCiudad.Text;
            Suc.S_SucEncargadoCompra=texSucEncargado.Text;
            Suc.S_SucEncargadoCTelefono=texSucTelef1.Text;
            Suc.S_SucEncargadoCCelular=texSucCelular.Text;
            Suc.S_SucEncargadoCCorreo = texSucCorreo.Text;
           
            // The branch is tied to the RUT currently typed, and a non-numeric box throws here.
            Suc.S_SucRut=Convert.ToInt32(texRut.Text);
            break;
        case "Contacto":
            Contactos.C_ConRut = Convert.ToInt32(texRut.Text);
            // Index -1 means no branch is chosen, and an empty string is stored in that case.
            if (comboContSucursal.SelectedIndex >=0)
               Contactos.C_ConSuc = comboContSucursal.SelectedValue.ToString();
            else Contactos.C_ConSuc = "";
            Contactos.C_ConNombre = texContNombre.Text;
            Contactos.C_ConCargo = texContCargo.Text;
            Contactos.C_ConTelefono1 = texContTel1.Text;
            Contactos.C_ConTelefono2 = texContTel2.Text;
            Contactos.C_ConCelular1 = texContCelu.Text;
            Contactos.C_ConCorreo1 = texContCorreo1.Text;
            Contactos.C_ConCorreo2 = texContCorreo2.Text;
    
            break;
        default:
            break;
      }
    }

    /// <summary>
    /// Converts between the three radio buttons and Clientes.C_CClieProv; Llena true pushes the
    /// stored value to the screen, false reads the screen into the object.
    /// </summary>
    private void ClieProve(Boolean Llena)
    {
        // Slot 0 is Cliente, 1 Proveedor, 2 Ambos; all three radios are set so a choice from the
        // previous record is cleared, and a stored value matching none of the three leaves all of
        // them unchecked.
        Boolean[] CliPro = new Boolean[]{false,false,false};
        if (Llena)
        {
            if (Clientes.C_CClieProv == (int)Proveed_Clie.Cliente)
            {
                CliPro[0] = true;
            }
            else if (Clientes.C_CClieProv == (int)Proveed_Clie.Proveedor)
            {
                CliPro[1] = true;
            }
            else if (Clientes.C_CClieProv == (int)Proveed_Clie.Ambos)
            {
                CliPro[2] = true;
            }
            radioCliente.Checked = CliPro[0];
            radioProveed.Checked = CliPro[1];
            radioAmbos.Checked = CliPro[2];
        }
        else
        {
            // With no radio checked the value stays Cliente; for example, checking only radioAmbos
            // yields Ambos.
            Int32 Valor = (int)Proveed_Clie.Cliente;
            if (radioCliente.Checked)
            {
                Valor = (int)Proveed_Clie.Cliente;
            }
            else if (radioProveed.Checked)
            {
                Valor = (int)Proveed_Clie.Proveedor;
            }
            else if (radioAmbos.Checked)
            {
                Valor = (int)Proveed_Clie.Ambos;
            }
            Clientes.C_CClieProv=Valor;
        }
    }

    /// <summary>
    /// Returns false only through the name check; the city check adds a marker but leaves ok
    /// unchanged, so on its own it does not block saving.
    /// </summary>
    private Boolean ValidaDatos()
    {
      Boolean ok = true;
      errP.Clear();
      // The three name fields are tested as one joined string, so text in any one of them changes
      // the result for all three, and when Err.Vacio reports true all three get the same marker.
      if (Err.Vacio(texApMaterno.Text + texApPaterno.Text + texNombre.Text))
      {
        errP.SetError(texApMaterno, "No puede ser vacio");
        errP.SetError(texApPaterno, "No puede ser vacio");
        errP.SetError(texNombre, "No puede ser vacio");
        ok = false;
      }
      if (Err.ValidaCombo(comboCiudad.SelectedIndex))
      {
        errP.SetError(comboCiudad, "Dato Nulo");
      }
      return ok;
    }

    private void btnSalir_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void texRut_KeyPress(object sender, KeyPressEventArgs e)
    {
      if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\r')
      {
        if (e.KeyChar == '\r')
        {
          e.Handled = true;
          texRut.Focus();
        }
        else
        {
          e.Handled = false;
        }
      }
      else
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Accepts digits, k, K and Enter, and drops every other key.
    /// </summary>
    private void texDv_KeyPress(object sender, KeyPressEventArgs e)
    {
      if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\r' ||  
        e.KeyChar == 'k' || e.KeyChar == 'K')  
      {
        // Enter moves focus to the name box, which fires texDv's Leave and so starts the lookup.
        if (e.KeyChar == '\r')
        {
          e.Handled = true;
          texNombre.Focus();
        }
        else if (e.KeyChar == 'k')
        {
          // The lower-case k is swallowed and an upper-case K is sent in its place; that keystroke
          // comes back through this handler and passes the last branch. This keeps the digit upper
          // case, because ValidaRut compares it by exact string equality.
          e.Handled = true;
          SendKeys.Send("K");
        }
        else
        {
          e.Handled = false;
        }
      }
      else
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Fills nine lookup combos from the database by passing each table name, taken from an enum's
    /// text, to LlenaCombo. They must be filled before LimpiayLlena runs, because setting
    /// SelectedIndex to 0 on an empty combo throws.
    /// </summary>
    private void FormClientesProveed_Load(object sender, EventArgs e)
    {
      ClassBaseDatos Bd = new ClassBaseDatos();
      Bd.LlenaCombo(ref comboCiudad, Tablas.Ciudad.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboComuna, Tablas.Comuna.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboSucCiudad, Tablas.Ciudad.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboSucComuna, Tablas.Comuna.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboBanco, Tablas.Bancos.ToString(), MesC, AñoC);
      // The payment-method list takes its name from TbVir, while every other list here uses
      // Tablas.
      Bd.LlenaCombo(ref comboFpago, TbVir.FormaPago.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboCondPago, Tablas.CondPago.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboHorPago, Tablas.HorarioTabla.ToString(), MesC, AñoC);
      Bd.LlenaCombo(ref comboFechPago, Tablas.FechaPago.ToString(), MesC, AñoC);
      texRut.Focus();
    }

    /// <summary>
    /// Limpia true blanks every main, credit and payment control; false copies the first row of
    /// Clientes.C_DtCliente into them. If that table has no rows, the controls keep whatever they
    /// showed before.
    /// </summary>
    private void LimpiayLlena(Boolean Limpia)
    {
      DataTable Dt = Clientes.C_DtCliente;
      if (Limpia)
      {
        texRut.Text = "";
        texDv.Text = "";
        texApPaterno.Text = "";
        texApMaterno.Text = "";
        texNombre.Text = "";
        texGiro.Text = "";
        texCalle.Text = "";
        texNumero.Text = "";
        texOficina.Text = "";
        texVilla.Text = "";
        texLineaCredito.Text = "0";
        // Setting SelectedIndex in code does not raise DropDownClosed, so the handler is called
        // directly to rebuild the comuna list for the first city.
        comboCiudad.SelectedIndex = 0;
        comboCiudad_DropDownClosed(comboCiudad, EventArgs.Empty);
        radioCliente.Checked = false;
        radioProveed.Checked = false;
        radioAmbos.Checked = false;
        texTelefono1.Text = "";
        texTelefono2.Text = "";
        texCelular.Text = "";
        texCorreo.Text = "";
        comboBanco.SelectedIndex = 0;
        texBcoCuenta.Text = "";
        comboTipoCtaBco.SelectedIndex = 0;
        comboCondPago.SelectedIndex = 0;
        comboFpago.SelectedIndex = 0;
        comboFechPago.SelectedIndex = 0;
        comboHorPago.SelectedIndex = 0;
        texEncargadoPago.Text = "";
        texEncargadoTelef.Text = "";
        texEncargadoTelef2.Text = "";
        texEncargadoCelu.Text = "";
        texEncargadoCorreo.Text = "";
      }
      else
      {
        if (Dt.Rows.Count>0)
        {
            texApPaterno.Text = Dt.Rows[0]["CApPaterno"].ToString().Trim();
            texApMaterno.Text = Dt.Rows[0]["CApMaterno"].ToString().Trim();
            texNombre.Text =  Dt.Rows[0]["CNombreRs"].ToString().Trim();
            texGiro.Text = Dt.Rows[0]["CGiro"].ToString().Trim();
            texCalle.Text = Dt.Rows[0]["CCalle"].ToString().Trim();
            texNumero.Text = Dt.Rows[0]["CNumero"].ToString().Trim();
            texOficina.Text = Dt.Rows[0]["COficina"].ToString().Trim();
            texVilla.Text = Dt.Rows[0]["CVilla"].ToString().Trim();
            // The order matters: the city is set first, the comuna list is rebuilt for that city,
            // and only then is the comuna code selected. The reverse order would look up the
            // comuna in the previous city's list.
            comboCiudad.SelectedValue = Dt.Rows[0]["CCiudadCodigo"].ToString();
            comboCiudad_DropDownClosed(comboCiudad, EventArgs.Empty);
            comboComuna.SelectedValue = Dt.Rows[0]["CComunaCodigo"].ToString();
            texTelefono1.Text = Dt.Rows[0]["CTelefono"].ToString().Trim();
            texTelefono2.Text = Dt.Rows[0]["CTelefono2"].ToString().Trim();
            texCelular.Text = Dt.Rows[0]["CCelular"].ToString().Trim();
            texCorreo.Text = Dt.Rows[0]["CCorreo"].ToString().Trim();
            texLineaCredito.Text = Dt.Rows[0]["CLineaCredito"].ToString().Trim();
            comboBanco.SelectedValue = Dt.Rows[0]["CBanco"];
            texBcoCuenta.Text = Dt.Rows[0]["CBcoCuenta"].ToString().Trim();
            comboCondPago.SelectedValue = Dt.Rows[0]["CCondPago"].ToString().Trim();
            comboFpago.SelectedValue = Dt.Rows[0]["CFpago"].ToString().Trim();
            comboFechPago.SelectedValue = Dt.Rows[0]["CFechpago"].ToString().Trim();
            comboHorPago.SelectedValue = Dt.Rows[0]["CHorapago"].ToString().Trim();
            texEncargadoPago.Text = Dt.Rows[0]["CEncargadoPago"].ToString().Trim();
            texEncargadoTelef.Text = Dt.Rows[0]["CEncargadoTelef"].ToString().Trim();
            texEncargadoTelef2.Text = Dt.Rows[0]["CEncargadoTelef2"].ToString().Trim();
            texEncargadoCelu.Text = Dt.Rows[0]["CEncargadoCelu"].ToString().Trim();
            texEncargadoCorreo.Text = Dt.Rows[0]["CEncargadoCorreo"].ToString().Trim();
            // Matched by text against the three fixed items, after trimming.
            comboTipoCtaBco.SelectedItem = Dt.Rows[0]["CTipoTipoCta"].ToString().Trim();
            // Read from the Clientes property rather than from the row, unlike the fields above.
            checkCobSuc.Checked = Clientes.C_CCobrarPorSucursal;
            ClieProve(true);
        }
      }
    }

    /// <summary>
    /// Subruti.Solonumero decides whether the key is kept; Entra runs afterwards so Enter is always
    /// turned into a Tab, whatever Solonumero returned.
    /// </summary>
    private void Numero_KeyPress(object sender, KeyPressEventArgs e)
    {
      Subruti subruti = new Subruti();
      e.Handled = subruti.Solonumero(e);
      Entra(e);
    }

    /// <summary>
    /// Accepts every character and only turns Enter into a Tab.
    /// </summary>
    private void Texto_KeyPress(object sender, KeyPressEventArgs e)
    {
      Entra(e);
    }

    /// <summary>
    /// Suppresses the Enter character and sends a Tab, so Enter moves focus along the tab order.
    /// </summary>
    private void Entra(KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        e.Handled = true;
        SendKeys.Send("{TAB}");
      }
    }

    private void texCodigo_Leave(object sender, EventArgs e)
    {
      Clientes.C_CRut=Convert.ToInt32(texRut.Text);
      Clientes.C_CDv = texDv.Text;
      OleDbDataAdapter Da = new OleDbDataAdapter("SELECT * FROM CLIENTES WHERE MAEPRUT=?", ClassParametros.BaseDatosConexion);
      Da.SelectCommand.Parameters.AddWithValue("@MAEPRUT", Clientes.C_CRut);
      DataTable DtTabla = new DataTable();
      Da.Fill(DtTabla);
      if (DtTabla.Rows.Count > 0)
      {
        LimpiaYLlenaContactos(false);
        MuestraContactos();
      }
      MuestraFacturas(texRut.Text);
    }

    private void MuestraFacturas(String Rut)
    {
    }

    private void btnCopiaClie_Click(object sender, EventArgs e)
    {
      // Joins the three name parts with spaces; names "X", "Y" and an empty third part give "X Y "
      // with a trailing space.
      texContNombre.Text = texNombre.Text.Trim() + " " + texApPaterno.Text.Trim() + " " + texApMaterno.Text.Trim();
      texContTel1.Text = texTelefono1.Text;
      texContTel2.Text = texTelefono2.Text;
      texContCelu.Text = texCelular.Text;
      texContCorreo1.Text = texCorreo.Text;
      // The job title is not copied, so focus goes there next.
      texContCargo.Focus();
    }

    private void dataGridContactos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
    }

   /// <summary>
   /// Binds the contact list table (C_DtContactos, plural) to the grid, hides four columns and sets
   /// header text for six. The entry fields use the single-contact table instead.
   /// </summary>
   private void MuestraContactos()
   {
       Subruti Subruti = new Subruti();
       String[] MostrarC = new String[] { "ConRut","ConSuc","ConCargo","ConCelular2" };
       // Each triple is column name, header text and a third value passed through as given.
       String[,] DtFormat = new String[,] { { "ConNombre", "Nombre", "c" }, { "ConTelefono1", "Tel 1", "c" }, { "ConTelefono2", "Tel 2", "c" }, { "ConCelular1", "Celular", "c" }, { "ConCorreo1", "Correo 1", "c" }, { "ConCorreo2", "Correo 2", "c" } };
       dataGridContactos.DataSource = Contactos.C_DtContactos;
       Subruti.NoMostrarColumna(MostrarC, ref dataGridContactos);
       Subruti.FormateaColumDatagrid (DtFormat, ref dataGridContactos);
   }

    /// <summary>
    /// Limpia false copies the first row of C_DtContacto, filled by RecuperaContacto, into the
    /// entry fields. Limpia true leaves the branch combo as it was.
    /// </summary>
    private void LimpiaYLlenaContactos(Boolean Limpia)
    {
        DataTable DtContac = Contactos.C_DtContacto;
        if (Limpia)
        {
            texContNombre.Text = "";
            texContCargo.Text = "";
            texContTel1.Text = "";
            texContTel2.Text = "";
            texContCelu.Text = "";
            texContCorreo1.Text = "";
            texContCorreo2.Text = "";
        }
        else
        {
            if (DtContac.Rows.Count>0)
            {
                texContNombre.Text= DtContac.Rows[0]["ConNombre"].ToString();
                // Takes effect only after the contacts tab has bound the branch combo; before that
                // there is no list for the code to match.
                comboContSucursal.SelectedValue = DtContac.Rows[0]["ConSuc"].ToString();
                texContCargo.Text= DtContac.Rows[0]["ConCargo"].ToString();
                texContTel1.Text = DtContac.Rows[0]["ConTelefono1"].ToString();
                texContTel2.Text = DtContac.Rows[0]["ConTelefono2"].ToString();
                texContCelu.Text = DtContac.Rows[0]["ConCelular1"].ToString();
                texContCorreo1.Text = DtContac.Rows[0]["ConCorreo1"].ToString();
                texContCorreo2.Text = DtContac.Rows[0]["ConCorreo2"].ToString();
            }
        }
    }
   
    /// <summary>
    /// The clear branch keeps texSucCodigo, so a code just typed for a new branch stays in place;
    /// setting index 0 throws if a combo is empty.
    /// </summary>
    private void LimpiaYllenaSuc(Boolean limpia)
    {
        if (limpia)
        {
            texSucNombre.Text = "";
            texSucCalle.Text = "";
            texSucNumero.Text = "";
            texSucOficina.Text = "";
            comboSucComuna.SelectedIndex = 0;
            comboSucCiudad.SelectedIndex = 0;
            texSucEncargado.Text = "";
            texSucTelef1.Text = "";
            texSucCelular.Text = "";
            texSucCorreo.Text = "";
        }
        else
        {
            if (Suc.S_SucDt.Rows.Count> 0)
            {
                texSucCodigo.Text = Suc.S_SucDt.Rows[0]["SucCodigo"].ToString();
                texSucNombre.Text = Suc.S_SucDt.Rows[0]["SucNombre"].ToString();
                texSucCalle.Text = Suc.S_SucDt.Rows[0]["SucCalle"].ToString();
                texSucNumero.Text = Suc.S_SucDt.Rows[0]["SucNumero"].ToString();
                texSucOficina.Text = Suc.S_SucDt.Rows[0]["SucOficina"].ToString();
                // City first, then the comuna list is rebuilt, then the comuna is selected, in the
                // same order as for the client address.
                comboSucCiudad.SelectedValue = Suc.S_SucDt.Rows[0]["SucCiudadCodigo"].ToString();
                comboSucCiudad_DropDownClosed(comboSucCiudad, EventArgs.Empty);
                comboSucComuna.SelectedValue = Suc.S_SucDt.Rows[0]["SucComunaCodigo"].ToString();
                texSucEncargado.Text = Suc.S_SucDt.Rows[0]["SucEncargadoCompra"].ToString();
                texSucTelef1.Text = Suc.S_SucDt.Rows[0]["SucEncargadoCTelefono"].ToString();
                texSucCelular.Text = Suc.S_SucDt.Rows[0]["SucEncargadoCCelular"].ToString();
                texSucCorreo.Text = Suc.S_SucDt.Rows[0]["SucEncargadoCCorreo"].ToString();
            }
        }
    }

    /// <summary>
    /// Deletes the contact named on screen for the RUT on screen, then lists the contacts again.
    /// </summary>
    private void btnContEliminar_Click(object sender, EventArgs e)
    {
        // The contact is identified by RUT and the name in the box, and an empty RUT box throws
        // here.
        Contactos.C_ConRut = Convert.ToInt32(texRut.Text);
        Contactos.C_ConNombre = texContNombre.Text;
        if (Contactos.EliminaContacto())
        {
            LimpiaYLlenaContactos(true);
            Contactos.RecuperaContactos();
            dataGridContactos.DataSource = Contactos.C_DtContactos;
        }
    }

    /// <summary>
    /// Nothing is loaded unless the RUT and digit agree; on a mismatch ValidaRut has already shown
    /// a message.
    /// </summary>
    private void texDv_Leave(object sender, EventArgs e)
    {
        if (ValidaRut(texRut.Text)){
           Contactos.C_ConRut = Convert.ToInt32(texRut.Text);
           Contactos.RecuperaContactos();
           Clientes.C_CRut = Convert.ToInt32(texRut.Text);
           // Fills Clientes.C_DtCliente, which LimpiayLlena(false) reads on the next line.
           Clientes.RecuperaDatos();
           LimpiayLlena(false);
           MuestraContactos(); 
           }
    }

    private void texNombre_Enter(object sender, EventArgs e)
    {
        if (!ValidaRut(texRut.Text))
        {
            texRut.Focus();
        }
    }

    /// <summary>
    /// Checks the given RUT against texDv, not against a parameter. The digit must equal
    /// validarut's result exactly: for a RUT whose computed digit is "5", only "5" passes. A blank
    /// RUT or blank digit shows a prompt and returns false.
    /// </summary>
    private bool ValidaRut(String Rut)
    {
        Boolean RutOk = false;
        Subruti subruti = new Subruti();
        if (Rut.Trim().Length>0 && texDv.Text.Trim().Length>0) { 
           if (texDv.Text == subruti.validarut(Convert.ToInt32(Rut)))
           {
               RutOk = true;
           }
           else
           {
               // On a mismatch the expected digit is computed again and shown to the user.
               MessageBox.Show("Rut erroneo, digito correcto es " + subruti.validarut(Convert.ToInt32(Rut)));
           }
        }
        else
        {
            MessageBox.Show("Debe ingresar Rut y Dig. Verificador");
        }
        return RutOk;
    
    }

    private void FormClientesProveed_Paint(object sender, PaintEventArgs e)
    {
        Graphics T = CreateGraphics();
        Rectangle Dev = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
        Brush FormGrdient = new LinearGradientBrush(Dev, Color.MediumTurquoise, Color.White, 45F);
        T.FillRectangle(FormGrdient, Dev);
    }

    private void comboBox4_SelectedIndexChanged()
    {

    }

    private void textBox3_TextChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Writes the selected city code into label19, the label beside the client/supplier radio
    /// buttons, and throws if no city is selected.
    /// </summary>
    private void comboCiudad_Leave(object sender, EventArgs e)
    {
        label19.Text = comboCiudad.SelectedValue.ToString();
    }

    /// <summary>
    /// Handles the Click event of the btnBuscar control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btnBuscar_Click(object sender, EventArgs e)
    {
        // Show is non-modal, so this returns at once and the form stays usable; with this form as
        // owner, the search window stays above it and closes with it.
        FormAyudaClieProveed Ayuda = new FormAyudaClieProveed(false);
        Ayuda.Show(this);
    }

    /// <summary>
    /// No validation runs; the branch is saved under the RUT in the box, and on success the grid is
    /// rebound to every branch of Suc's RUT.
    /// </summary>
    private void btnSucGrabar_Click(object sender, EventArgs e)
    {
        LlenaClase("Sucursal");
        if (Suc.Graba())
        {
            MessageBox.Show("Grabación exitosa");
            Suc.RecuperaDt();
            dataGridView1.DataSource = Suc.S_SucDtTodos;
            
        }
    }

    private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // Header clicks arrive with row index -1 and are ignored.
        if (e.RowIndex >= 0)
        {
            // A fresh object keeps values from the previously shown branch from leaking in. The
            // SucCodigo column is still read here even though MuestraSucursales hides other
            // columns.
            Suc = new ClassSucursal();
            Suc.S_SucRut = Convert.ToInt32(texRut.Text);
            Suc.S_SucCodigo = dataGridView1.Rows[e.RowIndex].Cells["SucCodigo"].Value.ToString();
            Suc.Recupera();
            LimpiaYllenaSuc(false);
        }
    }

    private void tabSucursales_Enter(object sender, EventArgs e)
    {
      Int32 Valor=0;
      // TryParse leaves 0 for an empty or non-numeric box, so branches are queried for RUT 0
      // instead of throwing.
      Int32.TryParse(texRut.Text, out Valor);
      Suc = new ClassSucursal();
      Suc.S_SucRut = Valor;
      MuestraSucursales();
    }

    /// <summary>
    /// Reloads Suc's branch list, binds it, hides the RUT and the two code columns whose names are
    /// shown instead, and sets the header texts.
    /// </summary>
    private void MuestraSucursales()
    {
        Suc.RecuperaDt();
        dataGridView1.DataSource = Suc.S_SucDtTodos;
        Subruti Subruti = new Subruti();
        String[] MostrarC = new String[] { "SucRut", "SucComunaCodigo","SucCiudadCodigo" };
        String[,] DtFormat = new String[,] { { "SucCodigo", "Código", "c" }, { "SucNombre", "Nombre", "c" }, { "SucCalle", "Calle", "c" }, { "SucNumero", "Nro.", "c" }, { "SucOficina", "Of.", "c" }, { "SucComunaNombre", "Comuna", "c" }, { "SucCiudadNombre", "Ciudad", "c" }, { "SucEncargadoCompra", "Encargado", "c" }, { "SucEncargadoCTelefono", "Telef.", "c" }, { "SucEncargadoCCelular", "Cel.", "c" }, { "SucEncargadoCCorreo", "Correo", "c" } };
        Subruti.NoMostrarColumna(MostrarC, ref dataGridView1);
        Subruti.FormateaColumDatagrid(DtFormat, ref dataGridView1);
    }

    /// <summary>
    /// Uses the Suc prepared on entering the tab, with its RUT. A found code fills the fields; an
    /// unknown code clears them but keeps the code, ready for a new branch.
    /// </summary>
    private void texSucCodigo_Leave(object sender, EventArgs e)
    {
        Suc.S_SucCodigo=texSucCodigo.Text;
        Suc.Recupera();
        if (Suc.S_SucDt.Rows.Count > 0)
        {
          LimpiaYllenaSuc(false);
        }
        else LimpiaYllenaSuc(true);
    }

    /// <summary>
    /// Saves the contact, then reloads the list, clears the entry fields and rebinds the grid.
    /// </summary>
    private void btnContGrabar_Click(object sender, EventArgs e)
    {
        LlenaClase("Contacto");
        if (Contactos.Graba()) 
        {
            MessageBox.Show("Grabación exitosa");
            Contactos.RecuperaContactos();
            LimpiaYLlenaContactos(true);
            dataGridContactos.DataSource = Contactos.C_DtContactos;
        }
    }

    /// <summary>
    /// TryParse gives 0 for an unusable RUT. The existing Suc is reused with the new RUT, and the
    /// table that RecuperaDt returns feeds the branch combo.
    /// </summary>
    private void tabContactos_Enter(object sender, EventArgs e)
    {
        Int32 Valor = 0;
        Int32.TryParse(texRut.Text, out Valor);
        Contactos.C_ConRut = Valor;
        Contactos.RecuperaContactos();
        Suc.S_SucRut = Valor;
       DataTable Dt= Suc.RecuperaDt();
        comboContSucursal.DataSource=Dt;
        comboContSucursal.DisplayMember="SucNombre";
        comboContSucursal.ValueMember="SucCodigo";
    }

    /// <summary>
    /// Contacts are looked up by RUT and name, so with duplicate names only the first row returned
    /// is shown.
    /// </summary>
    private void dataGridContactos_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex >= 0)
        {
            Contactos.C_ConRut = Convert.ToInt32(texRut.Text);
            Contactos.C_ConNombre = dataGridContactos.Rows[e.RowIndex].Cells["ConNombre"].Value.ToString();
            Contactos.RecuperaContacto();
            LimpiaYLlenaContactos(false);
        }
    }

    /// <summary>
    /// Builds a filter with the selected city code in quotes (code "13" gives " WHERE Ciudad='13'")
    /// and rebinds the comuna list, showing Nombre and storing Comuna. It throws if no city is
    /// selected.
    /// </summary>
    private void comboCiudad_DropDownClosed(object sender, EventArgs e)
    {
      ClassCiudades Ciudades = new ClassCiudades();
      DataTable DtCiudad = Ciudades.DevComunas(ComunasTipo.Comuna.ToString(), " WHERE Ciudad='" + comboCiudad.SelectedValue.ToString()+"'");
      comboComuna.DataSource = DtCiudad;
      comboComuna.DisplayMember = "Nombre";
      comboComuna.ValueMember = "Comuna";
    }

    /// <summary>
    /// Same rebuild for the branch address, driven by the branch city combo.
    /// </summary>
    private void comboSucCiudad_DropDownClosed(object sender, EventArgs e)
    {
      ClassCiudades Ciudades = new ClassCiudades();
      DataTable DtCiudad = Ciudades.DevComunas(ComunasTipo.Comuna.ToString(), " WHERE Ciudad='" + comboSucCiudad.SelectedValue.ToString()+"'");
      comboSucComuna.DataSource = DtCiudad;
      comboSucComuna.DisplayMember = "Nombre";
      comboSucComuna.ValueMember = "Comuna";
    }

    private void btnGrabar_Validating(object sender, CancelEventArgs e)
    {

    }

    private void btnSucEliminar_Click(object sender, EventArgs e)
    {

    }

    private void btnEliminar_Click(object sender, EventArgs e)
    {

    }

    private void btnBuscaArch_Click(object sender, EventArgs e)
    {
      // A cancelled dialog returns early and keeps the previous path and preview.
      if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
      texArchivo.Text = openFileDialog1.FileName;
      Subruti Subruti = new Subruti();
      // Reads the sheet named "Hoja1" into a table that is only shown; saving reads the file
      // again.
      DataTable DtHojaExcel = Subruti.RecuperaHojaExcel(texArchivo.Text, "Hoja1");
      dataGridView3.DataSource = DtHojaExcel;
    }

    /// <summary>
    /// Rereads the file and saves one client per row, so edits made in the preview grid are not
    /// saved. The sheet must have the columns Rut, Cliente, Direccion, Comuna, Celular and Mail.
    /// Every other field comes from the current controls, so all rows share the same city, comuna
    /// code, bank and payment terms.
    /// </summary>
    private void btnGrabaCarga_Click(object sender, EventArgs e)
    {
      Subruti Subruti = new Subruti();
      DataTable DtHojaExcel = Subruti.RecuperaHojaExcel(texArchivo.Text, "Hoja1");
      for (int i = 0; i < DtHojaExcel.Rows.Count; i++)
      {
        // A non-numeric Rut throws and ends the loop, and rows already written stay saved. The
        // single Clientes object is reused for each row.
        Clientes.C_CRut = Convert.ToInt32(DtHojaExcel.Rows[i]["Rut"].ToString());
        // The check digit is computed, not read from the sheet.
        Clientes.C_CDv = Subruti.validarut(Clientes.C_CRut);
        Clientes.C_CApMaterno = "";
        Clientes.C_CApPaterno = "";
       // Name, address and mail go through RtLargo with 40, and the cellphone with 20.
       Clientes.C_CNombreRs = Subruti.RtLargo(DtHojaExcel.Rows[i]["Cliente"].ToString().Trim(),40);
        Clientes.C_CGiro = "";
        Clientes.C_CCalle = Subruti.RtLargo(DtHojaExcel.Rows[i]["Direccion"].ToString().Trim(),40);
        Clientes.C_CNumero = texNumero.Text;
        Clientes.C_COficina = texOficina.Text;
        Clientes.C_CVilla = texVilla.Text;
        Clientes.C_CCiudadCodigo = comboCiudad.SelectedValue.ToString();
        Clientes.C_CCiudadNombre = comboCiudad.Text;
        Clientes.C_CComunaCodigo = comboComuna.SelectedValue.ToString();
        // The comuna name comes from the sheet while the comuna code comes from the combo.
        Clientes.C_CComunaNombre = DtHojaExcel.Rows[i]["Comuna"].ToString().Trim();
        Clientes.C_CTelefono = texTelefono1.Text;
        Clientes.C_CTelefono2 = texTelefono2.Text;
        Clientes.C_CCelular = Subruti.RtLargo(DtHojaExcel.Rows[i]["Celular"].ToString().Trim(), 20);
        Clientes.C_CCorreo = Subruti.RtLargo(DtHojaExcel.Rows[i]["Mail"].ToString().Trim(), 40);
        Clientes.C_CLineaCredito = Convert.ToInt64(texLineaCredito.Text);
        Clientes.C_CBanco = Convert.ToInt32(comboBanco.SelectedValue);
        Clientes.C_CTipoTipoCta = "";
        Clientes.C_CBcoCuenta = texBcoCuenta.Text;
        if (comboTipoCtaBco.SelectedItem != null)
        {
          Clientes.C_CTipoTipoCta = comboTipoCtaBco.SelectedItem.ToString();
        }

        Clientes.C_CCondPago = comboCondPago.SelectedValue.ToString();
        Clientes.C_CHorapago = comboHorPago.SelectedValue.ToString();
        Clientes.C_CCobrarPorSucursal = checkCobSuc.Checked;
        Clientes.C_CFechpago = comboFechPago.SelectedValue.ToString();
        Clientes.C_CFpago = comboFpago.SelectedValue.ToString();

        ClieProve(false);

        Clientes.C_CEncargadoPago = texEncargadoPago.Text;
        Clientes.C_CEncargadoTelef = texEncargadoTelef.Text;
        Clientes.C_CEncargadoTelef2 = texEncargadoTelef2.Text;
        Clientes.C_CEncargadoCelu = texEncargadoCelu.Text;
        Clientes.C_CEncargadoCorreo = texEncargadoCorreo.Text;
        // A failed row shows ClassParametros.Mensaje, and the loop goes on with the next row.
        if (!Clientes.Graba())
        {
          MessageBox.Show(ClassParametros.Mensaje);
        }

      }
    }

    private void texArchivo_TextChanged(object sender, EventArgs e)
    {

    }

    private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

    private void label21_Click(object sender, EventArgs e)
    {

    }
    #endregion

    }
}
