namespace DorriBex
{
    partial class Importislem
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Importislem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dt_import = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_zno = new System.Windows.Forms.ComboBox();
            this.btn_satislar = new System.Windows.Forms.Button();
            this.gv_import = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label70 = new System.Windows.Forms.Label();
            this.tb_stop = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_ntop = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_ktop = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_impyap = new System.Windows.Forms.Button();
            this.btn_excel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv_import)).BeginInit();
            this.SuspendLayout();
            // 
            // dt_import
            // 
            this.dt_import.Location = new System.Drawing.Point(101, 11);
            this.dt_import.Name = "dt_import";
            this.dt_import.Size = new System.Drawing.Size(164, 20);
            this.dt_import.TabIndex = 19;
            this.dt_import.ValueChanged += new System.EventHandler(this.dt_import_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label22.Location = new System.Drawing.Point(7, 14);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(88, 13);
            this.label22.TabIndex = 18;
            this.label22.Text = "İmport Tarihi :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(278, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Z No :";
            // 
            // cb_zno
            // 
            this.cb_zno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_zno.FormattingEnabled = true;
            this.cb_zno.Location = new System.Drawing.Point(321, 10);
            this.cb_zno.Name = "cb_zno";
            this.cb_zno.Size = new System.Drawing.Size(65, 21);
            this.cb_zno.TabIndex = 21;
            this.cb_zno.SelectedIndexChanged += new System.EventHandler(this.cb_zno_SelectedIndexChanged);
            // 
            // btn_satislar
            // 
            this.btn_satislar.Image = ((System.Drawing.Image)(resources.GetObject("btn_satislar.Image")));
            this.btn_satislar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_satislar.Location = new System.Drawing.Point(403, 7);
            this.btn_satislar.Name = "btn_satislar";
            this.btn_satislar.Size = new System.Drawing.Size(75, 26);
            this.btn_satislar.TabIndex = 100;
            this.btn_satislar.Text = "Satışlar";
            this.btn_satislar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_satislar.UseVisualStyleBackColor = true;
            this.btn_satislar.Click += new System.EventHandler(this.btn_satislar_Click);
            // 
            // gv_import
            // 
            this.gv_import.AllowUserToAddRows = false;
            this.gv_import.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Cyan;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_import.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gv_import.ColumnHeadersHeight = 24;
            this.gv_import.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv_import.DefaultCellStyle = dataGridViewCellStyle2;
            this.gv_import.EnableHeadersVisualStyles = false;
            this.gv_import.Location = new System.Drawing.Point(10, 51);
            this.gv_import.Name = "gv_import";
            this.gv_import.RowHeadersVisible = false;
            this.gv_import.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gv_import.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_import.Size = new System.Drawing.Size(468, 399);
            this.gv_import.TabIndex = 101;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "adi";
            this.dataGridViewTextBoxColumn1.HeaderText = "Ürün Adı";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 225;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "vergi";
            this.dataGridViewTextBoxColumn2.HeaderText = "Kdv";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "adet";
            this.dataGridViewTextBoxColumn3.HeaderText = "Adet";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 70;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "tutar";
            this.dataGridViewTextBoxColumn4.HeaderText = "Tutar";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ubag";
            this.dataGridViewTextBoxColumn5.HeaderText = "Stokbag";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 2;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 2;
            // 
            // label70
            // 
            this.label70.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label70.ForeColor = System.Drawing.Color.Gray;
            this.label70.Location = new System.Drawing.Point(459, 508);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(28, 23);
            this.label70.TabIndex = 119;
            this.label70.Text = "TL";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_stop
            // 
            this.tb_stop.BackColor = System.Drawing.Color.White;
            this.tb_stop.Enabled = false;
            this.tb_stop.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tb_stop.ForeColor = System.Drawing.Color.Red;
            this.tb_stop.Location = new System.Drawing.Point(348, 508);
            this.tb_stop.Name = "tb_stop";
            this.tb_stop.ReadOnly = true;
            this.tb_stop.Size = new System.Drawing.Size(110, 23);
            this.tb_stop.TabIndex = 117;
            this.tb_stop.Text = "0,00";
            this.tb_stop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label67.ForeColor = System.Drawing.Color.Navy;
            this.label67.Location = new System.Drawing.Point(244, 511);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(101, 16);
            this.label67.TabIndex = 118;
            this.label67.Text = "Satış Toplamı :";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(459, 456);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 23);
            this.label2.TabIndex = 122;
            this.label2.Text = "TL";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_ntop
            // 
            this.tb_ntop.BackColor = System.Drawing.Color.White;
            this.tb_ntop.Enabled = false;
            this.tb_ntop.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tb_ntop.ForeColor = System.Drawing.Color.Red;
            this.tb_ntop.Location = new System.Drawing.Point(348, 456);
            this.tb_ntop.Name = "tb_ntop";
            this.tb_ntop.ReadOnly = true;
            this.tb_ntop.Size = new System.Drawing.Size(110, 23);
            this.tb_ntop.TabIndex = 120;
            this.tb_ntop.Text = "0,00";
            this.tb_ntop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(247, 459);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 16);
            this.label3.TabIndex = 121;
            this.label3.Text = "Nakit Toplam :";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(459, 482);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 23);
            this.label4.TabIndex = 125;
            this.label4.Text = "TL";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_ktop
            // 
            this.tb_ktop.BackColor = System.Drawing.Color.White;
            this.tb_ktop.Enabled = false;
            this.tb_ktop.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tb_ktop.ForeColor = System.Drawing.Color.Red;
            this.tb_ktop.Location = new System.Drawing.Point(348, 482);
            this.tb_ktop.Name = "tb_ktop";
            this.tb_ktop.ReadOnly = true;
            this.tb_ktop.Size = new System.Drawing.Size(110, 23);
            this.tb_ktop.TabIndex = 123;
            this.tb_ktop.Text = "0,00";
            this.tb_ktop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(233, 485);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 16);
            this.label5.TabIndex = 124;
            this.label5.Text = "K.Kartlı Toplam :";
            // 
            // btn_impyap
            // 
            this.btn_impyap.Enabled = false;
            this.btn_impyap.Image = ((System.Drawing.Image)(resources.GetObject("btn_impyap.Image")));
            this.btn_impyap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_impyap.Location = new System.Drawing.Point(10, 471);
            this.btn_impyap.Name = "btn_impyap";
            this.btn_impyap.Size = new System.Drawing.Size(80, 44);
            this.btn_impyap.TabIndex = 126;
            this.btn_impyap.Text = "İmport";
            this.btn_impyap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_impyap.UseVisualStyleBackColor = true;
            this.btn_impyap.Click += new System.EventHandler(this.btn_impyap_Click);
            // 
            // btn_excel
            // 
            this.btn_excel.Enabled = false;
            this.btn_excel.Image = ((System.Drawing.Image)(resources.GetObject("btn_excel.Image")));
            this.btn_excel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_excel.Location = new System.Drawing.Point(117, 471);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(80, 44);
            this.btn_excel.TabIndex = 127;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // Importislem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 537);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.btn_impyap);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_ktop);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_ntop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.tb_stop);
            this.Controls.Add(this.label67);
            this.Controls.Add(this.gv_import);
            this.Controls.Add(this.btn_satislar);
            this.Controls.Add(this.cb_zno);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dt_import);
            this.Controls.Add(this.label22);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Importislem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "İmport İşlemleri";
            this.Load += new System.EventHandler(this.Importislem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv_import)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DateTimePicker dt_import;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_zno;
        private System.Windows.Forms.Button btn_satislar;
        private System.Windows.Forms.DataGridView gv_import;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox tb_stop;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_ntop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_ktop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_impyap;
        private System.Windows.Forms.Button btn_excel;
    }
}
