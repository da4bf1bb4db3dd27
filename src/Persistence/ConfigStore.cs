/*
 * Keeps database connection settings and a second set of user credentials in an XML file under the
 * machine-wide application data folder, mirrored in two public struct fields. The constructor
 * blanks both structs, then tries LoadConfig; any failure there, such as a missing file, a missing
 * element or a non-numeric user number, makes it write a fresh default file instead. LoadConfig
 * and SaveConfig open the file from GetConfigFilePath and address the same fixed element paths, so
 * CreateDefaultConfig must emit every element they use. Both passwords pass through Szyfrowanie on
 * the way in and out.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TORLANEX;

namespace Persistence
{
    class ConfigStore
    {
        /// <summary>
        /// A public field, not a property, so calls such as Connection.SetIntegratedSecurity change
        /// the stored struct itself; copying it into a local gives an independent copy whose
        /// changes SaveConfig will not see.
        /// </summary>
        public DbConnectionSettings Connection;
        public UserCredentials Credentials;

        public ConfigStore()
        {
            Connection.SetIntegratedSecurity(false);
            Connection.BazaDanych = "";
            Connection.Haslo = "";
            Connection.Serwer = "";
            Connection.Uzytkownik = "";
            Credentials.Uzytkownik = 0;
            Credentials.Haslo = "";
            try
            {
                LoadConfig();
            }
            catch
            {
                // Replaces whatever file exists, a malformed one included, with defaults; the
                // fields keep the blank values set above (Credentials.Uzytkownik stays 0, not the
                // 20001 written to the file) until LoadConfig runs again.
                CreateDefaultConfig();
            }

        }

        private void CreateDefaultConfig()
        {
            // Written in the system default encoding; this element tree must cover every path
            // LoadConfig and SaveConfig select, or later loads fail on a null node.
            XmlTextWriter writer = new XmlTextWriter(GetConfigFilePath(), System.Text.Encoding.Default);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Parametry_polaczenia");
            writer.WriteStartElement("Baza_danych");
            writer.WriteElementString("Serwer", "");
            writer.WriteElementString("Nazwa_bazy", "");
            // Left empty, which LoadConfig reads as integrated security on, because only the exact
            // text "0" turns it off.
            writer.WriteElementString("Uzywaj_2000", "");
            writer.WriteElementString("Uzytkownik", "");
            writer.WriteElementString("Logowanie_sql", Szyfrowanie.Encrypt(""));
            writer.WriteEndElement();
            writer.WriteStartElement("InsERT_GT");
            writer.WriteElementString("Uzytkownik", "20001");
            writer.WriteElementString("Haslo", Szyfrowanie.Encrypt(""));
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }
        public void LoadConfig()
        {
            XmlDocument oDocument = new XmlDocument();
            // A null resolver stops the load from fetching external DTDs or entities.
            oDocument.XmlResolver = null;
            oDocument.Load(GetConfigFilePath());

            // SelectSingleNode returns null for a missing element, so the InnerText read throws;
            // when called from the constructor, that leads to the default-file path.
            XmlNode oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Serwer");
            Connection.Serwer = oNode.InnerText;
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Nazwa_bazy");
            Connection.BazaDanych = oNode.InnerText;
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Uzytkownik");
            Connection.Uzytkownik = oNode.InnerText;
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Logowanie_sql");
            Connection.Haslo = Szyfrowanie.Decrypt(oNode.InnerText);

            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Uzywaj_2000");
            Connection.SetIntegratedSecurity(oNode.InnerText != "0");

            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/InsERT_GT/Uzytkownik");
            // Convert.ToInt32 throws FormatException on empty or non-numeric text; the default
            // file's "20001" parses to 20001.
            Credentials.Uzytkownik = Convert.ToInt32(oNode.InnerText);
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/InsERT_GT/Haslo");
            Credentials.Haslo = Szyfrowanie.Decrypt(oNode.InnerText);

        }
        public void SaveConfig()
        {
            XmlDocument oDocument = new XmlDocument();
            oDocument.XmlResolver = null;
            // Loads the existing file and edits its nodes in place, so it throws if the file or
            // any element is missing, and other content in the file survives the save.
            oDocument.Load(GetConfigFilePath());

            XmlNode oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Serwer");
            oNode.InnerText = Connection.Serwer;
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Nazwa_bazy");
            oNode.InnerText = Connection.BazaDanych;
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Uzytkownik");
            oNode.InnerText = Connection.Uzytkownik;
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Logowanie_sql");
            oNode.InnerText = Szyfrowanie.Encrypt(Connection.Haslo);
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/Baza_danych/Uzywaj_2000");
            // Written as "1" or "0", which LoadConfig maps back to true or false.
            oNode.InnerText = (Connection.IsIntegratedSecurity()) ? "1" : "0";

            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/InsERT_GT/Uzytkownik");
            oNode.InnerText = Credentials.Uzytkownik.ToString();
            oNode = oDocument.SelectSingleNode("Parametry_polaczenia/InsERT_GT/Haslo");
            oNode.InnerText = Szyfrowanie.Encrypt(Credentials.Haslo);

            oDocument.Save(GetConfigFilePath());

        }

        /// <summary>
        /// Returns the CommonApplicationData folder plus the product name plus Konfiguracja.xml,
        /// creating the folder on each call if absent; the trailing-backslash check puts a
        /// separator between folder and file name, since Path.Combine leaves none at the end.
        /// </summary>
        private string GetConfigFilePath()
        {
            string s = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.ProductName);

            // Create the directory
            if (!Directory.Exists(s))
            {
                Directory.CreateDirectory(s);
            }

            // Check if the last character in the directory is \ and add if it is not
            if (!s.EndsWith("\\"))
            {
                s = s + "\\";
            }

            // Create the file name and return it to the calling application
            return s + "Konfiguracja.xml";
        }

        /// <summary>
        /// Integrated security is read and set through methods rather than a property; an unset
        /// instance holds null strings and false.
        /// </summary>
        public struct DbConnectionSettings
        {
            private string serwer;
            private string bazaDanych;
            private string uzytkownik;
            private string haslo;
            private bool integratedSecurity;
            public string Serwer
            {
                get { return serwer; }
                set { serwer = value; }
            }
            public string BazaDanych
            {
                get { return bazaDanych; }
                set { bazaDanych = value; }
            }
            public string Uzytkownik
            {
                get { return uzytkownik; }
                set { uzytkownik = value; }
            }
            public string Haslo
            {
                get { return haslo; }
                set { haslo = value; }
            }
            public bool IsIntegratedSecurity()
            {
                return integratedSecurity;
            }
            public void SetIntegratedSecurity(bool value)
            {
                integratedSecurity = value;
            }
            /// <summary>
            /// Picks one of two formats by the flag. With serwer "S" and bazaDanych "B", integrated
            /// gives "Data Source=S;Initial Catalog=B;Integrated Security=SSPI"; otherwise Persist
            /// Security Info=True, User ID and password follow the catalog.
            /// </summary>
            public string BuildConnectionString()
            {
                string rv = "";

                if (integratedSecurity)
                {
                    rv = "Data Source=" + serwer + ";Initial Catalog=" + bazaDanych + ";Integrated Security=SSPI";
                }
                else
                {
                    rv = "Data Source=" + serwer + ";Initial Catalog=" + bazaDanych + ";Persist Security Info=True;User ID=" + uzytkownik + ";password=" + haslo;
                }

                return rv;
            }
        }
        /// <summary>
        /// The user number is an int, parsed from the file by Convert.ToInt32 and written back with
        /// ToString.
        /// </summary>
        public struct UserCredentials
        {
            private int uzytkownik;
            private string haslo;
            public int Uzytkownik
            {
                get { return uzytkownik; }
                set { uzytkownik = value; }
            }
            public string Haslo
            {
                get { return haslo; }
                set { haslo = value; }
            }
        }
    }
}
