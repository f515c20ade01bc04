using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;

namespace DorriBex
{
    /// <summary>
    /// Receipt report: prints receipts first..last of one Z from the register's electronic journal
    /// through the printer the main form holds.
    /// </summary>
    public class FisRapor : Form
    {
        private IContainer components;
        private NumericUpDown nu_zno;
        private Label label1;
        private NumericUpDown nu_ilkfis;
        private Label label2;
        private NumericUpDown nu_sonfis;
        private Label label3;
        private Button btn_fisrap;

        public FisRapor()
        {
            InitializeComponent();
        }

        private void btn_fisrap_Click(object sender, EventArgs e)
        {
            ICompactPrinter Printer = Application.OpenForms.OfType<IBridge>().First().Printer;
            try
            {
                CPResponse response = new CPResponse(Printer.SignInCashier(9, "14710"));
                response = new CPResponse(Printer.PrintEJPeriodic(Convert.ToInt32(nu_zno.Value), Convert.ToInt32(nu_ilkfis.Value), Convert.ToInt32(nu_zno.Value), Convert.ToInt32(nu_sonfis.Value), 3));
                if (response.ErrorCode != 0)
                {
                    MessageBox.Show("Fiş Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir", "Fiş Raporu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch
            {
                MessageBox.Show("İŞLEM BAŞARISIZ\r\nFiş Raporu alınamıyor.", "Fiş Raporu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nu_zno = new NumericUpDown();
            this.label1 = new Label();
            this.nu_ilkfis = new NumericUpDown();
            this.label2 = new Label();
            this.nu_sonfis = new NumericUpDown();
            this.label3 = new Label();
            this.btn_fisrap = new Button();
            ((ISupportInitialize)this.nu_zno).BeginInit();
            ((ISupportInitialize)this.nu_ilkfis).BeginInit();
            ((ISupportInitialize)this.nu_sonfis).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label1.Location = new Point(52, 19);
            this.label1.Name = "label1";
            this.label1.Text = "Z No :";
            this.nu_zno.Location = new Point(107, 17);
            this.nu_zno.Minimum = 1;
            this.nu_zno.Maximum = 9999;
            this.nu_zno.Name = "nu_zno";
            this.nu_zno.Size = new Size(80, 20);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label2.Location = new Point(34, 45);
            this.label2.Name = "label2";
            this.label2.Text = "İlk Fiş No :";
            this.nu_ilkfis.Location = new Point(107, 43);
            this.nu_ilkfis.Minimum = 1;
            this.nu_ilkfis.Maximum = 9999;
            this.nu_ilkfis.Name = "nu_ilkfis";
            this.nu_ilkfis.Size = new Size(80, 20);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label3.Location = new Point(28, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Son Fiş No :";
            this.nu_sonfis.Location = new Point(107, 69);
            this.nu_sonfis.Minimum = 1;
            this.nu_sonfis.Maximum = 9999;
            this.nu_sonfis.Name = "nu_sonfis";
            this.nu_sonfis.Size = new Size(80, 20);
            this.btn_fisrap.Location = new Point(103, 98);
            this.btn_fisrap.Name = "btn_fisrap";
            this.btn_fisrap.Size = new Size(115, 44);
            this.btn_fisrap.Text = "Fiş Raporu Al";
            this.btn_fisrap.UseVisualStyleBackColor = true;
            this.btn_fisrap.Click += new EventHandler(this.btn_fisrap_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(311, 154);
            this.Controls.Add(this.btn_fisrap);
            this.Controls.Add(this.nu_sonfis);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nu_ilkfis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nu_zno);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FisRapor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fiş Raporu";
            ((ISupportInitialize)this.nu_zno).EndInit();
            ((ISupportInitialize)this.nu_ilkfis).EndInit();
            ((ISupportInitialize)this.nu_sonfis).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
