using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace DorriBex
{
    public class MaliRapor : Form
    {
        private IContainer components;
        private DateTimePicker dt_ilkz;
        private Label label22;
        private DateTimePicker dt_sonz;
        private Label label1;
        private CheckBox cb_dty;
        private Button btn_mrap;

        public DateTime zilk { get; set; }

        public DateTime zson { get; set; }

        public bool zdetay { get; set; }

        public MaliRapor()
        {
            InitializeComponent();
        }

        private void btn_mrap_Click(object sender, EventArgs e)
        {
            zilk = this.dt_ilkz.Value;
            zson = this.dt_sonz.Value;
            if (this.cb_dty.Checked)
                zdetay = true;
            else
                zdetay = false;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaliRapor));
            this.dt_ilkz = new DateTimePicker();
            this.label22 = new Label();
            this.dt_sonz = new DateTimePicker();
            this.label1 = new Label();
            this.cb_dty = new CheckBox();
            this.btn_mrap = new Button();
            this.SuspendLayout();
            this.dt_ilkz.Location = new Point(107, 17);
            this.dt_ilkz.Name = "dt_ilkz";
            this.dt_ilkz.Size = new Size(164, 20);
            this.dt_ilkz.TabIndex = 125;
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label22.Location = new Point(27, 23);
            this.label22.Name = "label22";
            this.label22.Size = new Size(73, 13);
            this.label22.TabIndex = 124;
            this.label22.Text = "İlk Z Tarihi :";
            this.dt_sonz.Location = new Point(107, 43);
            this.dt_sonz.Name = "dt_sonz";
            this.dt_sonz.Size = new Size(164, 20);
            this.dt_sonz.TabIndex = 127;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label1.Location = new Point(21, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 13);
            this.label1.TabIndex = 126;
            this.label1.Text = "Son Z Tarihi :";
            this.cb_dty.AutoSize = true;
            this.cb_dty.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.cb_dty.Location = new Point(107, 69);
            this.cb_dty.Name = "cb_dty";
            this.cb_dty.Size = new Size(98, 17);
            this.cb_dty.TabIndex = 128;
            this.cb_dty.Text = "Tarih Detaylı";
            this.cb_dty.UseVisualStyleBackColor = true;
            this.btn_mrap.Image = (Image)resources.GetObject("btn_mrap.Image");
            this.btn_mrap.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_mrap.Location = new Point(103, 92);
            this.btn_mrap.Name = "btn_mrap";
            this.btn_mrap.Size = new Size(115, 44);
            this.btn_mrap.TabIndex = 134;
            this.btn_mrap.Text = "Mali Rapor Al";
            this.btn_mrap.TextAlign = ContentAlignment.MiddleRight;
            this.btn_mrap.UseVisualStyleBackColor = true;
            this.btn_mrap.Click += new EventHandler(this.btn_mrap_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(311, 148);
            this.Controls.Add(this.btn_mrap);
            this.Controls.Add(this.cb_dty);
            this.Controls.Add(this.dt_sonz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dt_ilkz);
            this.Controls.Add(this.label22);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaliRapor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mali Bellek Raporu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
