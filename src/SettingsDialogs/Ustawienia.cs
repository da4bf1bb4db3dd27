/*
 * A settings dialog for SQL Server connection details: the user enters the server and login,
 * checks them against the server, picks a database from the list the server returns, picks a staff
 * member with a password, and stores it all through ConfigStore. On load the fields are filled
 * from ConfigStore and a server-level connection is tried at once, which fills
 * dsTORLANEX.BazaDanych and enables the database combo. The shared connected flag is set by
 * NawiazPolaczenie and cleared by PrzerwijPolaczenie. It decides what the check button does and
 * whether the staff tab may open. The staff tab reloads its list from the chosen database each
 * time it is selected.
 */
namespace SettingsDialogs {
    using System;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Persistence;
    using TORLANEX;

    public class Ustawienia : Form {
        /// <summary>
        /// True only after NawiazPolaczenie opened the server and filled the database list. It is
        /// read by the check button, to choose between connecting and disconnecting, and by the tab
        /// handler, to refuse the staff tab.
        /// </summary>
        private bool connected = false;

        // message to display when you can successfully connect to the server
        private const string connectString = "Połączono z serwerem";

        // message to display if a connection cannot be made to the server
        private const string disconnectString = "Nie połączono z serwerem";

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tpPolaczenie;
        private Button btnZapisz;
        private Button btnAnuluj;
        private CheckBox cbSterownik;
        private Label lbHaslo;
        private Label lbUzytkownik;
        private Label lbBazaDanych;
        private Label lbSerwer;
        private Button btnSprawdzPolaczenie;
        private TextBox tbHaslo;
        private TextBox tbUzytkownik;
        private TextBox tbSerwer;
        private GroupBox gbPolaczenie;
        private TabPage tpSfera;
        private GroupBox gbSfera;
        public TextBox tbSferaHaslo;
        private Label lbPracownik;
        private Label lbSferaHaslo;
        private ComboBox cbPracownicy;
        private BindingSource personelBindingSource;
        /// <summary>
        /// Both binding sources read their tables from this object, so clearing BazaDanych or
        /// Personel empties the matching combo.
        /// </summary>
        private DataSet dsTORLANEX;
        private ComboBox cbBazyDanych;
        private BindingSource bazaDanychBindingSource;
        private Label lbSprawdzPolaczenie;

         /// <summary>
        /// Zwolnienie zasobów
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The database combo starts disabled here and only NawiazPolaczenie enables it. The save
        /// and cancel buttons carry OK and Cancel results, so either click closes a modal dialog
        /// unless a handler resets DialogResult.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ustawienia));
            this.tabControl1 = new TabControl();
            this.tpPolaczenie = new TabPage();
            this.lbSprawdzPolaczenie = new Label();
            this.gbPolaczenie = new GroupBox();
            this.cbBazyDanych = new ComboBox();
            this.bazaDanychBindingSource = new BindingSource(this.components);
            this.dsTORLANEX = new DataSet();
            this.btnSprawdzPolaczenie = new Button();
            this.cbSterownik = new CheckBox();
            this.tbSerwer = new TextBox();
            this.lbHaslo = new Label();
            this.tbUzytkownik = new TextBox();
            this.lbUzytkownik = new Label();
            this.tbHaslo = new TextBox();
            this.lbBazaDanych = new Label();
            this.lbSerwer = new Label();
            this.tpSfera = new TabPage();
            this.gbSfera = new GroupBox();
            this.cbPracownicy = new ComboBox();
            this.personelBindingSource = new BindingSource(this.components);
            this.tbSferaHaslo = new TextBox();
            this.lbPracownik = new Label();
            this.lbSferaHaslo = new Label();
            this.btnZapisz = new Button();
            this.btnAnuluj = new Button();
            this.tabControl1.SuspendLayout();
            this.tpPolaczenie.SuspendLayout();
            this.gbPolaczenie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bazaDanychBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTORLANEX)).BeginInit();
            this.tpSfera.SuspendLayout();
            this.gbSfera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpPolaczenie);
            this.tabControl1.Controls.Add(this.tpSfera);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = Interop.NativeLoader.DecodeStringById(0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(425, 243);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpPolaczenie
            // 
            this.tpPolaczenie.Controls.Add(this.lbSprawdzPolaczenie);
            this.tpPolaczenie.Controls.Add(this.gbPolaczenie);
            this.tpPolaczenie.Location = new System.Drawing.Point(4, 22);
            this.tpPolaczenie.Name = Interop.NativeLoader.DecodeStringById(24);
            this.tpPolaczenie.Padding = new Padding(3);
            this.tpPolaczenie.Size = new System.Drawing.Size(417, 217);
            this.tpPolaczenie.TabIndex = 1;
            this.tpPolaczenie.Text = Interop.NativeLoader.DecodeStringById(52);
            this.tpPolaczenie.UseVisualStyleBackColor = true;
            // 
            // lbSprawdzPolaczenie
            // 
            this.lbSprawdzPolaczenie.AutoSize = true;
            this.lbSprawdzPolaczenie.Location = new System.Drawing.Point(6, 194);
            this.lbSprawdzPolaczenie.Name = Interop.NativeLoader.DecodeStringById(90);
            this.lbSprawdzPolaczenie.Size = new System.Drawing.Size(83, 13);
            this.lbSprawdzPolaczenie.TabIndex = 2;
            this.lbSprawdzPolaczenie.Text = Interop.NativeLoader.DecodeStringById(124);
            // 
            // gbPolaczenie
            // 
            this.gbPolaczenie.Controls.Add(this.cbBazyDanych);
            this.gbPolaczenie.Controls.Add(this.btnSprawdzPolaczenie);
            this.gbPolaczenie.Controls.Add(this.cbSterownik);
            this.gbPolaczenie.Controls.Add(this.tbSerwer);
            this.gbPolaczenie.Controls.Add(this.lbHaslo);
            this.gbPolaczenie.Controls.Add(this.tbUzytkownik);
            this.gbPolaczenie.Controls.Add(this.lbUzytkownik);
            this.gbPolaczenie.Controls.Add(this.tbHaslo);
            this.gbPolaczenie.Controls.Add(this.lbBazaDanych);
            this.gbPolaczenie.Controls.Add(this.lbSerwer);
            this.gbPolaczenie.Location = new System.Drawing.Point(6, 6);
            this.gbPolaczenie.Name = Interop.NativeLoader.DecodeStringById(158);
            this.gbPolaczenie.Size = new System.Drawing.Size(405, 185);
            this.gbPolaczenie.TabIndex = 1;
            this.gbPolaczenie.TabStop = false;
            // 
            // cbBazyDanych
            // 
            this.cbBazyDanych.DataSource = this.bazaDanychBindingSource;
            this.cbBazyDanych.DisplayMember = Interop.NativeLoader.DecodeStringById(180);
            this.cbBazyDanych.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBazyDanych.Enabled = false;
            this.cbBazyDanych.FlatStyle = FlatStyle.Flat;
            this.cbBazyDanych.FormattingEnabled = true;
            this.cbBazyDanych.Location = new System.Drawing.Point(123, 148);
            this.cbBazyDanych.Name = Interop.NativeLoader.DecodeStringById(192);
            this.cbBazyDanych.Size = new System.Drawing.Size(239, 21);
            this.cbBazyDanych.TabIndex = 42;
            this.cbBazyDanych.ValueMember = Interop.NativeLoader.DecodeStringById(222);
            // 
            // bazaDanychBindingSource
            // 
            this.bazaDanychBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(234);
            this.bazaDanychBindingSource.DataSource = this.dsTORLANEX;
            // 
            // dsTORLANEX
            // 
            this.dsTORLANEX.DataSetName = Interop.NativeLoader.DecodeStringById(258);
            this.dsTORLANEX.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnSprawdzPolaczenie
            // 
            this.btnSprawdzPolaczenie.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(276))));
            this.btnSprawdzPolaczenie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSprawdzPolaczenie.Location = new System.Drawing.Point(123, 120);
            this.btnSprawdzPolaczenie.Name = Interop.NativeLoader.DecodeStringById(322);
            this.btnSprawdzPolaczenie.Size = new System.Drawing.Size(94, 22);
            this.btnSprawdzPolaczenie.TabIndex = 7;
            this.btnSprawdzPolaczenie.Text = Interop.NativeLoader.DecodeStringById(356);
            this.btnSprawdzPolaczenie.UseVisualStyleBackColor = true;
            this.btnSprawdzPolaczenie.Click += new System.EventHandler(this.btnSprawdzPolaczenie_Click);
            // 
            // cbSterownik
            // 
            this.cbSterownik.AutoSize = true;
            this.cbSterownik.FlatStyle = FlatStyle.Flat;
            this.cbSterownik.Location = new System.Drawing.Point(123, 45);
            this.cbSterownik.Name = Interop.NativeLoader.DecodeStringById(378);
            this.cbSterownik.Size = new System.Drawing.Size(129, 17);
            this.cbSterownik.TabIndex = 4;
            this.cbSterownik.Text = Interop.NativeLoader.DecodeStringById(410);
            this.cbSterownik.UseVisualStyleBackColor = true;
            this.cbSterownik.CheckedChanged += new System.EventHandler(this.cbSterownik_CheckedChanged);
            // 
            // tbSerwer
            // 
            this.tbSerwer.BorderStyle = BorderStyle.FixedSingle;
            this.tbSerwer.Location = new System.Drawing.Point(123, 19);
            this.tbSerwer.Name = Interop.NativeLoader.DecodeStringById(454);
            this.tbSerwer.Size = new System.Drawing.Size(239, 20);
            this.tbSerwer.TabIndex = 2;
            // 
            // lbHaslo
            // 
            this.lbHaslo.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(488))));
            this.lbHaslo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbHaslo.Location = new System.Drawing.Point(59, 94);
            this.lbHaslo.Name = Interop.NativeLoader.DecodeStringById(516);
            this.lbHaslo.Size = new System.Drawing.Size(58, 16);
            this.lbHaslo.TabIndex = 18;
            this.lbHaslo.Text = Interop.NativeLoader.DecodeStringById(532);
            this.lbHaslo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUzytkownik
            // 
            this.tbUzytkownik.BorderStyle = BorderStyle.FixedSingle;
            this.tbUzytkownik.Location = new System.Drawing.Point(123, 68);
            this.tbUzytkownik.Name = Interop.NativeLoader.DecodeStringById(548);
            this.tbUzytkownik.Size = new System.Drawing.Size(239, 20);
            this.tbUzytkownik.TabIndex = 5;
            // 
            // lbUzytkownik
            // 
            this.lbUzytkownik.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(590))));
            this.lbUzytkownik.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbUzytkownik.Location = new System.Drawing.Point(34, 68);
            this.lbUzytkownik.Name = Interop.NativeLoader.DecodeStringById(618);
            this.lbUzytkownik.Size = new System.Drawing.Size(83, 16);
            this.lbUzytkownik.TabIndex = 17;
            this.lbUzytkownik.Text = Interop.NativeLoader.DecodeStringById(634);
            this.lbUzytkownik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHaslo
            // 
            this.tbHaslo.BorderStyle = BorderStyle.FixedSingle;
            this.tbHaslo.Location = new System.Drawing.Point(123, 94);
            this.tbHaslo.Name = Interop.NativeLoader.DecodeStringById(660);
            this.tbHaslo.PasswordChar = '*';
            this.tbHaslo.Size = new System.Drawing.Size(239, 20);
            this.tbHaslo.TabIndex = 6;
            // 
            // lbBazaDanych
            // 
            this.lbBazaDanych.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(692))));
            this.lbBazaDanych.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBazaDanych.Location = new System.Drawing.Point(28, 148);
            this.lbBazaDanych.Name = Interop.NativeLoader.DecodeStringById(720);
            this.lbBazaDanych.Size = new System.Drawing.Size(89, 21);
            this.lbBazaDanych.TabIndex = 16;
            this.lbBazaDanych.Text = Interop.NativeLoader.DecodeStringById(736);
            this.lbBazaDanych.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSerwer
            // 
            this.lbSerwer.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(764))));
            this.lbSerwer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSerwer.Location = new System.Drawing.Point(55, 19);
            this.lbSerwer.Name = Interop.NativeLoader.DecodeStringById(792);
            this.lbSerwer.Size = new System.Drawing.Size(62, 16);
            this.lbSerwer.TabIndex = 15;
            this.lbSerwer.Text = Interop.NativeLoader.DecodeStringById(808);
            this.lbSerwer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpSfera
            // 
            this.tpSfera.Controls.Add(this.gbSfera);
            this.tpSfera.Location = new System.Drawing.Point(4, 22);
            this.tpSfera.Name = Interop.NativeLoader.DecodeStringById(826);
            this.tpSfera.Padding = new Padding(3);
            this.tpSfera.Size = new System.Drawing.Size(417, 217);
            this.tpSfera.TabIndex = 2;
            this.tpSfera.Text = Interop.NativeLoader.DecodeStringById(854);
            this.tpSfera.UseVisualStyleBackColor = true;
            // 
            // gbSfera
            // 
            this.gbSfera.Controls.Add(this.cbPracownicy);
            this.gbSfera.Controls.Add(this.tbSferaHaslo);
            this.gbSfera.Controls.Add(this.lbPracownik);
            this.gbSfera.Controls.Add(this.lbSferaHaslo);
            this.gbSfera.Location = new System.Drawing.Point(6, 6);
            this.gbSfera.Name = Interop.NativeLoader.DecodeStringById(868);
            this.gbSfera.Size = new System.Drawing.Size(405, 100);
            this.gbSfera.TabIndex = 42;
            this.gbSfera.TabStop = false;
            // 
            // cbPracownicy
            // 
            this.cbPracownicy.DataSource = this.personelBindingSource;
            this.cbPracownicy.DisplayMember = Interop.NativeLoader.DecodeStringById(890);
            this.cbPracownicy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPracownicy.FlatStyle = FlatStyle.Flat;
            this.cbPracownicy.FormattingEnabled = true;
            this.cbPracownicy.Location = new System.Drawing.Point(123, 28);
            this.cbPracownicy.Name = Interop.NativeLoader.DecodeStringById(910);
            this.cbPracownicy.Size = new System.Drawing.Size(239, 21);
            this.cbPracownicy.TabIndex = 41;
            this.cbPracownicy.ValueMember = Interop.NativeLoader.DecodeStringById(948);
            // 
            // personelBindingSource
            // 
            this.personelBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(962);
            this.personelBindingSource.DataSource = this.dsTORLANEX;
            // 
            // tbSferaHaslo
            // 
            this.tbSferaHaslo.BorderStyle = BorderStyle.FixedSingle;
            this.tbSferaHaslo.Location = new System.Drawing.Point(123, 55);
            this.tbSferaHaslo.Name = Interop.NativeLoader.DecodeStringById(982);
            this.tbSferaHaslo.PasswordChar = '*';
            this.tbSferaHaslo.Size = new System.Drawing.Size(239, 20);
            this.tbSferaHaslo.TabIndex = 40;
            // 
            // lbPracownik
            // 
            this.lbPracownik.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(1010))));
            this.lbPracownik.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPracownik.Location = new System.Drawing.Point(34, 29);
            this.lbPracownik.Name = Interop.NativeLoader.DecodeStringById(1040);
            this.lbPracownik.Size = new System.Drawing.Size(83, 16);
            this.lbPracownik.TabIndex = 37;
            this.lbPracownik.Text = Interop.NativeLoader.DecodeStringById(1058);
            this.lbPracownik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSferaHaslo
            // 
            this.lbSferaHaslo.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(1084))));
            this.lbSferaHaslo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSferaHaslo.Location = new System.Drawing.Point(59, 55);
            this.lbSferaHaslo.Name = Interop.NativeLoader.DecodeStringById(1114);
            this.lbSferaHaslo.Size = new System.Drawing.Size(58, 16);
            this.lbSferaHaslo.TabIndex = 38;
            this.lbSferaHaslo.Text = Interop.NativeLoader.DecodeStringById(1132);
            this.lbSferaHaslo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnZapisz
            // 
            this.btnZapisz.DialogResult = DialogResult.OK;
            this.btnZapisz.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(1148))));
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZapisz.Location = new System.Drawing.Point(236, 261);
            this.btnZapisz.Name = Interop.NativeLoader.DecodeStringById(1172);
            this.btnZapisz.Size = new System.Drawing.Size(109, 23);
            this.btnZapisz.TabIndex = 1;
            this.btnZapisz.Text = Interop.NativeLoader.DecodeStringById(1184);
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Image = ((System.Drawing.Image)(resources.GetObject(Interop.NativeLoader.DecodeStringById(1200))));
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.Location = new System.Drawing.Point(351, 261);
            this.btnAnuluj.Name = Interop.NativeLoader.DecodeStringById(1232);
            this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = Interop.NativeLoader.DecodeStringById(1252);
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // Ustawienia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 293);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = Interop.NativeLoader.DecodeStringById(1268);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Interop.NativeLoader.DecodeStringById(1292);
            this.Load += new System.EventHandler(this.TORLANEXUstawienia_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpPolaczenie.ResumeLayout(false);
            this.tpPolaczenie.PerformLayout();
            this.gbPolaczenie.ResumeLayout(false);
            this.gbPolaczenie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bazaDanychBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTORLANEX)).EndInit();
            this.tpSfera.ResumeLayout(false);
            this.gbSfera.ResumeLayout(false);
            this.gbSfera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personelBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        public Ustawienia() {
            InitializeComponent();
        }

        /// <summary>
        /// Formatowanie ciągu znaków połączenia na podstawie ustawień okna
        /// </summary>
        private String PobierzCiagPolaczenia() {
            string connectionString;

            // With the integrated-security box checked, only the server and database go into the
            // string; otherwise the user and password are appended. The database is taken from the
            // combo's displayed text, not its bound value.
            if( cbSterownik.Checked ) {
                connectionString = Interop.NativeLoader.DecodeStringById(1338) +
                    tbSerwer.Text + Interop.NativeLoader.DecodeStringById(1366) +
                    cbBazyDanych.Text + Interop.NativeLoader.DecodeStringById(1406);
            } else {
                connectionString = Interop.NativeLoader.DecodeStringById(1466) +
                    tbSerwer.Text + Interop.NativeLoader.DecodeStringById(1494) +
                    cbBazyDanych.Text + Interop.NativeLoader.DecodeStringById(1534) +
                    tbUzytkownik.Text + Interop.NativeLoader.DecodeStringById(1558) +
                    tbHaslo.Text;
            }

            return connectionString;
        }

        /// <summary>
        /// Formatowanie ciągu znaków połączenia z serwerem bez wskazania bazy danych
        /// </summary>
        private String PobierzCiagPolaczeniaSerwera() {
            // Same split as PobierzCiagPolaczenia but without a database, so it can be used before
            // any database list exists.
            if (cbSterownik.Checked)
                return Interop.NativeLoader.DecodeStringById(1584) + tbSerwer.Text + Interop.NativeLoader.DecodeStringById(1612);

            string connectionString = Interop.NativeLoader.DecodeStringById(1720) +
                tbSerwer.Text + Interop.NativeLoader.DecodeStringById(1748) +
                tbUzytkownik.Text + Interop.NativeLoader.DecodeStringById(1820) +
                tbHaslo.Text;

            return connectionString;
        }

        /// <summary>
        /// Each check throws with a message. The catch shows that message and sets DialogResult to
        /// None, which cancels the close that the button's OK result would otherwise trigger. The
        /// server check catches only an empty string, not whitespace.
        /// </summary>
        private void btnZapisz_Click(object sender, EventArgs e) { 
            try {
                if (tbSerwer.Text == "")
                    throw new Exception(Interop.NativeLoader.DecodeStringById(1846));

                if (cbBazyDanych.SelectedValue == null)
                    throw new Exception(Interop.NativeLoader.DecodeStringById(1914));

                ConfigStore konfiguracja = new ConfigStore();
                konfiguracja.Connection.Serwer = tbSerwer.Text;
                konfiguracja.Connection.BazaDanych = cbBazyDanych.Text;
                konfiguracja.Connection.Uzytkownik = tbUzytkownik.Text;
                konfiguracja.Connection.Haslo = tbHaslo.Text;
                konfiguracja.Connection.SetIntegratedSecurity(cbSterownik.Checked);

                // With no staff selection the staff id is not assigned here; the password below is
                // stored either way.
                if (cbPracownicy.SelectedValue != null)
                    konfiguracja.Credentials.Uzytkownik = (int)cbPracownicy.SelectedValue;

                konfiguracja.Credentials.Haslo = tbSferaHaslo.Text;
                konfiguracja.SaveConfig();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The fields must be filled before NawiazPolaczenie, because it reads the server box and
        /// the integrated-security box. Setting Checked also raises CheckedChanged, which enables
        /// or disables the login boxes.
        /// </summary>
        private void TORLANEXUstawienia_Load(object sender, EventArgs e) {
            ConfigStore konfiguracja = new ConfigStore();
            tbSerwer.Text = konfiguracja.Connection.Serwer;
            tbUzytkownik.Text = konfiguracja.Connection.Uzytkownik;
            tbHaslo.Text = konfiguracja.Connection.Haslo;
            cbSterownik.Checked = konfiguracja.Connection.IsIntegratedSecurity();

            // sprawdzenie połączenia z bazą danych
            NawiazPolaczenie();
            
            // ustaw pracownika i hasło zapisane w ustawieniach
            cbPracownicy.SelectedValue = konfiguracja.Credentials.Uzytkownik;
            tbSferaHaslo.Text = konfiguracja.Credentials.Haslo;
        }

        /// <summary>
        /// Disabled boxes keep their text, and btnZapisz still stores it.
        /// </summary>
        private void cbSterownik_CheckedChanged(object sender, EventArgs e) {
            if ((sender as CheckBox).Checked) {
                tbUzytkownik.Enabled = false;
                tbHaslo.Enabled = false;
            } else {
                tbUzytkownik.Enabled = true;
                tbHaslo.Enabled = true;
            }
        }

        /// <summary>
        /// One button toggles between connecting and disconnecting according to the connected flag.
        /// </summary>
        private void btnSprawdzPolaczenie_Click(object sender, EventArgs e) {
            if (connected) {
                PrzerwijPolaczenie();
            } else {
                NawiazPolaczenie();
            }
        }

        /// <summary>
        /// Przerwij połączenie z serwerem
        /// </summary>
        private void PrzerwijPolaczenie() {
            // No connection is held open at this point, since NawiazPolaczenie closes its own.
            // Only the flag and UI are reset. Clearing BazaDanych empties the bound combo, so
            // saving is refused until the next successful connect.
            connected = false;

            btnSprawdzPolaczenie.Text = Interop.NativeLoader.DecodeStringById(2092);
            lbSprawdzPolaczenie.Text = Interop.NativeLoader.DecodeStringById(2114);
            lbSprawdzPolaczenie.ForeColor = System.Drawing.Color.Red;

            cbBazyDanych.Enabled = false;
            dsTORLANEX.BazaDanych.Clear();
        }

        /// <summary>
        /// Nawiąż połączenie z serwerem
        /// </summary>
        private void NawiazPolaczenie() {
            // An empty server returns silently and leaves connected and the UI unchanged.
            if (String.IsNullOrEmpty(tbSerwer.Text))
                return;

            string connectionString = PobierzCiagPolaczeniaSerwera();
            SqlConnection connection = null;

            try {
                connection = new SqlConnection(connectionString);
                connection.Open();
                SqlDataAdapter BazaDanychDAdaptor = new SqlDataAdapter(Interop.NativeLoader.DecodeStringById(2166), connection);

                dsTORLANEX.BazaDanych.Clear();
                BazaDanychDAdaptor.Fill(dsTORLANEX.BazaDanych);
                ConfigStore konfiguracja = new ConfigStore();
                // The id stays 0 when the stored name is not found, and the combo then keeps its
                // default selection.
                int dbid = 0;
                // The stored database name is inserted into a filter built from a format string,
                // and the first matching row's dbid is used. Example: if the stored name matches a
                // row with dbid 5, the combo selects value 5.
                DataSet.BazaDanychRow[] BazaDanychRow = (DataSet.BazaDanychRow[])dsTORLANEX.BazaDanych.Select(String.Format(Interop.NativeLoader.DecodeStringById(2306), konfiguracja.Connection.BazaDanych));
                if (BazaDanychRow.Length > 0)
                    dbid = BazaDanychRow[0].dbid;

                // Ids of zero or below are never applied to the combo.
                if (dbid > 0)
                    cbBazyDanych.SelectedValue = dbid;

                cbBazyDanych.Enabled = true;

                btnSprawdzPolaczenie.Text = Interop.NativeLoader.DecodeStringById(2334);
                lbSprawdzPolaczenie.Text = Interop.NativeLoader.DecodeStringById(2358);
                lbSprawdzPolaczenie.ForeColor = System.Drawing.Color.Green;

                connected = true;
            }
            catch {
                // Any failure in opening, filling or casting lands here. The flag and UI are set
                // to the disconnected state before the message naming the server is shown.
                PrzerwijPolaczenie();

                MessageBox.Show(Interop.NativeLoader.DecodeStringById(2402) + tbSerwer.Text + Interop.NativeLoader.DecodeStringById(2530), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                // The connection is closed on success and on failure alike, so connected records
                // the last check rather than an open link.
                if (connection != null)
                    connection.Close();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            // The handler acts only when the selected tab's Name equals a fixed name fetched by
            // id; every other tab returns at once.
            if (this.tabControl1.SelectedTab.Name != Interop.NativeLoader.DecodeStringById(2540))
                return;

            SqlConnection connection = null;
            try {
                // A bare exception sends the not-connected case into the same catch as real
                // failures.
                if (!connected) {
                    // brak połączenia z serwerem
                    throw new Exception();
                }
                // This uses the full string including the database, so the staff list comes from
                // the database currently shown in the combo.
                string connectionString = PobierzCiagPolaczenia();
                connection = new SqlConnection(connectionString);
                connection.Open();
                ConfigStore konfiguracja = new ConfigStore();
                SqlDataAdapter UzytkownicyDAdaptor = new SqlDataAdapter(Interop.NativeLoader.DecodeStringById(2568), connection);
                dsTORLANEX.Personel.Clear();
                UzytkownicyDAdaptor.Fill(dsTORLANEX.Personel);
                // Clearing and refilling Personel resets the combo, so the stored staff id is
                // applied again afterwards.
                cbPracownicy.SelectedValue = konfiguracja.Credentials.Uzytkownik;
            }
            catch {
                MessageBox.Show(Interop.NativeLoader.DecodeStringById(2814), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Index 0 is tpPolaczenie, the first page added. Setting it raises this handler
                // again, but that call returns early because the tab name no longer matches.
                this.tabControl1.SelectedIndex = 0;
            }
            finally {
                if (connection != null)
                    connection.Close();
            }
        }
    }
}
