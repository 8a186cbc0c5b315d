/*
 * A demo screen for the two lookup dialogs. Each button opens its dialog without blocking, with
 * this form as owner. The form implements IFecha and IAyudasVarias, and RecuperaFecha and
 * RecuperaCodigoV write what they receive into labResultado. Main must set the parameter folder
 * and load ClassParametros before the first screen runs, so every dialog finds its connections
 * already set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Departamentos;

namespace Ayudas
{
    /// <summary>
    /// A screen that owns the two lookup dialogs: it opens each with itself as owner and shows
    /// what the dialog hands back.
    /// </summary>
    public class FormEjemplo : Form, IFecha, IAyudasVarias
    {
        private TextBox texEdificio = new TextBox { Location = new Point(90, 12), Width = 120, Name = "texEdificio" };
        /// <summary>
        /// Starts at "1", so the department dialog gets a type even when the user never touches
        /// this box.
        /// </summary>
        private TextBox texTipo = new TextBox { Location = new Point(90, 40), Width = 40, Text = "1", Name = "texTipo" };
        private Button btnFecha = new Button { Location = new Point(230, 10), Width = 150, Text = "Fecha..." };
        private Button btnDepto = new Button { Location = new Point(230, 38), Width = 150, Text = "Departamento..." };
        private Label labResultado = new Label { Location = new Point(12, 80), Width = 380, Name = "labResultado" };

        public FormEjemplo()
        {
            Text = "Ayudas";
            ClientSize = new Size(400, 110);
            Controls.Add(new Label { Location = new Point(12, 15), Text = "Edificio", Width = 70 });
            Controls.Add(new Label { Location = new Point(12, 43), Text = "Tipo", Width = 70 });
            Controls.AddRange(new Control[] { texEdificio, texTipo, btnFecha, btnDepto, labResultado });
            btnFecha.Click += (s, e) => new FormAyudaFecha().Show(this);
            // Both boxes are read when the button is clicked, not when the form is built, so the
            // dialog gets whatever the user has typed.
            btnDepto.Click += (s, e) => new FormAyudaDeptos(texEdificio.Text, texTipo.Text).Show(this);
        }

        public void RecuperaFecha(string Fecha)
        {
            labResultado.Text = "Fecha: " + Fecha;
        }

        public void RecuperaCodigoV(string Codigo)
        {
            // Shares labResultado with RecuperaFecha, so whichever lookup answered last is the one
            // shown.
            labResultado.Text = "Departamento: " + Codigo;
        }

        public void RecuperaNombreV(string Nombre)
        {
        }

        /// <summary>
        /// The first argument is the folder of the program's parameter file (default: this one).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must come before CargaClassParametros, which builds the parameter file path
            // from this folder. With no arguments the program uses its own start folder.
            ClassParametros.CarpetaParametros = args.Length > 0 ? args[0] : Application.StartupPath;
            // Runs before Application.Run, so the connection strings in ClassParametros are set
            // before any dialog queries a table.
            new ClassInicioSesion().CargaClassParametros();
            Application.Run(new FormEjemplo());
        }
    }
}
