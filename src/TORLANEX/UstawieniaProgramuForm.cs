/*
 * Dialog that edits one stored setting, DniDoCenStalych, held by SwapSettings in the database
 * reached through the given connection string. On load it reads the current value into a spinner
 * limited to 0–3; on accept it reloads the settings, replaces that value and saves, staying open
 * if anything throws. The cancel button closes it without saving.
 */
using System;
using System.Windows.Forms;
using GoodsExchange;

namespace TORLANEX
{
    /// <summary>
    /// Okno przedstawiające ustawienia programu
    /// </summary>
    public class UstawieniaProgramuForm : Form
    {
        public string m_ConnString;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bAnuluj;
        private System.Windows.Forms.Button bAkceptuj;
        private System.Windows.Forms.NumericUpDown nrDniDoCenStalych;

        /// <summary>
        //  Konstruktor klasy
        /// </summary>
        /// <param name="conn_string">Ciąg połączenia</param>
        public UstawieniaProgramuForm(string conn_string)
        {

            // Kept for the Load and accept handlers, which each build their own SwapSettings from
            // it.
            m_ConnString = conn_string;
            InitializeComponent();
        }
        void UstawieniaProgramuForm_Load(object sender, EventArgs e)
        {
            SwapSettings oConfigFromDB = new SwapSettings(m_ConnString);

            oConfigFromDB.LoadValues();

            // NumericUpDown throws ArgumentOutOfRangeException if the stored value lies outside
            // 0–3 (default Minimum 0, Maximum 3).
            this.nrDniDoCenStalych.Value = oConfigFromDB.Limits.DniDoCenStalych;
        }
        void bAkceptuj_Click(object sender, EventArgs e)
        {
            try
            {
                SwapSettings oConfigFromDB = new SwapSettings(m_ConnString);

                // Reloaded here rather than kept from form load, so SaveValues starts from the
                // currently stored values.
                oConfigFromDB.LoadValues();

                oConfigFromDB.Limits.DniDoCenStalych = Convert.ToInt32(this.nrDniDoCenStalych.Value);

                oConfigFromDB.SaveValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The button's DialogResult is OK, which would close the form after this handler;
                // resetting it to None keeps the dialog open for another try.
                this.DialogResult = DialogResult.None;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UstawieniaProgramuForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nrDniDoCenStalych = new System.Windows.Forms.NumericUpDown();
            this.bAnuluj = new System.Windows.Forms.Button();
            this.bAkceptuj = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDniDoCenStalych)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(325, 142);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(317, 116);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "yXeeOCBLOi";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nrDniDoCenStalych);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(184, 63);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dni do stałej ceny sprzedaży";
            // 
            // nrDniDoCenStalych
            // 
            this.nrDniDoCenStalych.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nrDniDoCenStalych.Location = new System.Drawing.Point(13, 26);
            this.nrDniDoCenStalych.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nrDniDoCenStalych.Name = "nrDniDoCenStalych";
            this.nrDniDoCenStalych.Size = new System.Drawing.Size(56, 20);
            this.nrDniDoCenStalych.TabIndex = 0;
            // 
            // bAnuluj
            // 
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.Image = ((System.Drawing.Image)(resources.GetObject("resource.1")));
            this.bAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bAnuluj.Location = new System.Drawing.Point(251, 160);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(86, 23);
            this.bAnuluj.TabIndex = 17;
            this.bAnuluj.Text = "Anuluj";
            this.bAnuluj.UseVisualStyleBackColor = true;
            // 
            // bAkceptuj
            // 
            this.bAkceptuj.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bAkceptuj.Image = ((System.Drawing.Image)(resources.GetObject("resource.1")));
            this.bAkceptuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bAkceptuj.Location = new System.Drawing.Point(136, 160);
            this.bAkceptuj.Name = "bAkceptuj";
            this.bAkceptuj.Size = new System.Drawing.Size(109, 23);
            this.bAkceptuj.TabIndex = 16;
            this.bAkceptuj.Text = "Zapisz i zamknij";
            this.bAkceptuj.UseVisualStyleBackColor = true;
            this.bAkceptuj.Click += new System.EventHandler(this.bAkceptuj_Click);
            // 
            // UstawieniaProgramuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 195);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.bAkceptuj);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UstawieniaProgramuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia";
            this.Load += new System.EventHandler(this.UstawieniaProgramuForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nrDniDoCenStalych)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
