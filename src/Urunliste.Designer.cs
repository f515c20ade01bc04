using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace DorriBex
{
    public class Urunliste : Form
    {
        private int tipprm;
        private IContainer components;
        private DataGridView dgurun;

        public string urunkod { get; set; }

        public string urunad { get; set; }

        public Urunliste(int tip)
        {
            InitializeComponent();
            tipprm = tip;
        }

        private void Urunler()
        {
            SqlConnection sqlConnection = new SqlConnection();
            string baglantibilgisi = "Server=" + hugin.sqlserver + ";Database=" + hugin.sqldatabase + ";User Id=" + hugin.sqluser + ";Password=" + hugin.sqlpassword;
            sqlConnection.ConnectionString = baglantibilgisi;
            try
            {
                sqlConnection.Open();
                if (sqlConnection.State == ConnectionState.Open)
                {
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    if (tipprm == 1)
                    {
                        sqlCommand.CommandText = "SELECT ekodu,eadi,sfiyat1 from emtia where esira>15 and ktipi=1 order by ekodu";
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                        DataTable dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        dgurun.DataSource = dataTable;
                        dgurun.RowHeadersVisible = false;
                        dgurun.Columns[0].HeaderText = "Ürün Kodu";
                        dgurun.Columns[0].Width = 120;
                        dgurun.Columns[1].HeaderText = "Ürün Adı";
                        dgurun.Columns[1].Width = 291;
                        dgurun.Columns[2].HeaderText = "Ürün Fiyatı";
                        dgurun.Columns[2].Width = 90;
                        dgurun.Columns[2].DefaultCellStyle.Format = "N2";
                        dgurun.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        sqlCommand.CommandText = "SELECT barkod as ekodu,efadi as eadi,sfiyat1 from emtialist where esira>15 and grupbag>0 and sfiyat1>0 order by efadi";
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                        DataTable dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        dgurun.DataSource = dataTable;
                        dgurun.RowHeadersVisible = false;
                        dgurun.Columns[0].HeaderText = "Ürün Barkod";
                        dgurun.Columns[0].Width = 120;
                        dgurun.Columns[1].HeaderText = "Ürün Fiş Adı";
                        dgurun.Columns[1].Width = 291;
                        dgurun.Columns[2].HeaderText = "Ürün Fiyatı";
                        dgurun.Columns[2].Width = 90;
                        dgurun.Columns[2].DefaultCellStyle.Format = "N2";
                        dgurun.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    sqlConnection.Close();
                }
                else
                    MessageBox.Show("Sunucuya erişilemiyor." + '\n' + '\n' + "Lütfen ayarlarınızı kontrol ediniz.", "Sunucu Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Hata No:" + ex.Number.ToString() + '\n' + "Sunucu ayarları yanlış." + '\n' + '\n' + "Lütfen ayarlarınızı kontrol ediniz.", "Sunucu Erşimi", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        private void Urunliste_Load(object sender, EventArgs e)
        {
            Urunler();
        }

        private void dgurun_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty list has no current row to pick.
            if (dgurun.CurrentRow == null)
                return;
            urunkod = dgurun.CurrentRow.Cells["ekodu"].Value.ToString();
            urunad = dgurun.CurrentRow.Cells["eadi"].Value.ToString();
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
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Urunliste));
            this.dgurun = new DataGridView();
            ((ISupportInitialize)this.dgurun).BeginInit();
            this.SuspendLayout();
            this.dgurun.AllowUserToAddRows = false;
            this.dgurun.AllowUserToDeleteRows = false;
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle1.BackColor = Color.FromArgb(255, 224, 192);
            gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            gridViewCellStyle1.ForeColor = Color.Maroon;
            gridViewCellStyle1.SelectionBackColor = Color.Blue;
            gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgurun.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            this.dgurun.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle2.BackColor = Color.FromArgb(192, 255, 192);
            gridViewCellStyle2.Font = new Font("Tahoma", 8.25f);
            gridViewCellStyle2.ForeColor = Color.Black;
            gridViewCellStyle2.SelectionBackColor = Color.FromArgb(128, 128, 255);
            gridViewCellStyle2.SelectionForeColor = Color.White;
            gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgurun.DefaultCellStyle = gridViewCellStyle2;
            this.dgurun.EnableHeadersVisualStyles = false;
            this.dgurun.Location = new Point(1, 1);
            this.dgurun.Name = "dgurun";
            this.dgurun.ReadOnly = true;
            this.dgurun.RowHeadersVisible = false;
            this.dgurun.ScrollBars = ScrollBars.Vertical;
            this.dgurun.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgurun.Size = new Size(522, 395);
            this.dgurun.TabIndex = 0;
            this.dgurun.CellDoubleClick += new DataGridViewCellEventHandler(this.dgurun_CellDoubleClick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 396);
            this.Controls.Add(this.dgurun);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Urunliste";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ürün Listesi";
            this.Load += new EventHandler(this.Urunliste_Load);
            ((ISupportInitialize)this.dgurun).EndInit();
            this.ResumeLayout(false);
        }
    }
}
