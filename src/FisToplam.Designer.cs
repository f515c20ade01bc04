using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorriBex
{
    /// <summary>
    /// Shows the receipt total before payment; OK sends the receipt, Cancel keeps the sale.
    /// </summary>
    public class FisToplam : Form
    {
        private IContainer components;
        private Label lb_toplam;
        private Button btn_tamam;
        private Button btn_iptal;

        public FisToplam(decimal toplam)
        {
            InitializeComponent();
            lb_toplam.Text = string.Format("{0:F2} TL", toplam);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb_toplam = new Label();
            this.btn_tamam = new Button();
            this.btn_iptal = new Button();
            this.SuspendLayout();
            this.lb_toplam.Font = new Font("Tahoma", 20.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.lb_toplam.Location = new Point(12, 12);
            this.lb_toplam.Name = "lb_toplam";
            this.lb_toplam.Size = new Size(287, 40);
            this.lb_toplam.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_tamam.DialogResult = DialogResult.OK;
            this.btn_tamam.Location = new Point(40, 64);
            this.btn_tamam.Name = "btn_tamam";
            this.btn_tamam.Size = new Size(110, 36);
            this.btn_tamam.TabIndex = 0;
            this.btn_tamam.Text = "Tamam";
            this.btn_tamam.UseVisualStyleBackColor = true;
            this.btn_iptal.DialogResult = DialogResult.Cancel;
            this.btn_iptal.Location = new Point(160, 64);
            this.btn_iptal.Name = "btn_iptal";
            this.btn_iptal.Size = new Size(110, 36);
            this.btn_iptal.TabIndex = 1;
            this.btn_iptal.Text = "Vazgeç";
            this.btn_iptal.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btn_tamam;
            this.CancelButton = this.btn_iptal;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(311, 112);
            this.Controls.Add(this.btn_iptal);
            this.Controls.Add(this.btn_tamam);
            this.Controls.Add(this.lb_toplam);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FisToplam";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fiş Toplamı";
            this.ResumeLayout(false);
        }
    }
}
