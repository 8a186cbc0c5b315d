/*
 * Pops up a month calendar at a fixed screen position. When a date is picked, it passes the date
 * as a short date string to the owner through IFecha and closes.
 */
using System;
using System.Windows.Forms;

namespace Departamentos
    {
    public class FormAyudaFecha : Form
        {
        private System.ComponentModel.IContainer components = null;
        private MonthCalendar monthCalendar1;

        public FormAyudaFecha()
            {
            InitializeComponent();
            }

        private void FormAyudaFecha_Load(object sender, EventArgs e)
            {
            this.Location = new System.Drawing.Point(600, 50);
            }

        /// <summary>
        /// e.Start is the first day of the selected range, formatted with the current culture's
        /// short date pattern. An owner without IFecha gets nothing, but the form still closes.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
            {
            IFecha frm = this.Owner as IFecha;
            if (frm != null)
                {
                frm.RecuperaFecha(e.Start.ToShortDateString());
                }
            this.Close();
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
            this.monthCalendar1 = new MonthCalendar();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(9, 18);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // FormAyudaFecha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 204);
            this.Controls.Add(this.monthCalendar1);
            this.Name = "FormAyudaFecha";
            this.Text = "Selecciona Fecha";
            this.Load += new EventHandler(this.FormAyudaFecha_Load);
            this.ResumeLayout(false);
            }
        }
    }
