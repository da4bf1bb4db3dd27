/*
 * Checks that ConfigStore saves and reloads its settings through the kept configuration file,
 * replaces a file holding a non-numeric operator with defaults, and that the settings dialog shows
 * the stored login. Each test gets a new KeptConfigFile, disposed after the test; parallel runs
 * are turned off because every test writes the same file at KeptConfigFile.Path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Persistence;
using SettingsDialogs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORLANEX.Tests
{
    public class ConfigStoreTests : IDisposable
    {
        private readonly KeptConfigFile keptConfig = new KeptConfigFile();

        public void Dispose()
        {
            keptConfig.Dispose();
        }

        [Fact]
        public void SavedSettingsAreReadBackAndNoPasswordIsStoredAsPlainText()
        {
            ConfigStore saved = new ConfigStore();
            // Only the server is given here; the other connection values asserted below come from
            // this helper.
            saved.Connection = SqlServerStandIn.Connection("SERWER,1433");
            saved.Credentials.Uzytkownik = 7;
            saved.Credentials.Haslo = "haslo operatora";
            saved.SaveConfig();

            ConfigStore loaded = new ConfigStore();
            Assert.Equal("SERWER,1433", loaded.Connection.Serwer);
            Assert.Equal("ERP", loaded.Connection.BazaDanych);
            Assert.Equal("sa", loaded.Connection.Uzytkownik);
            Assert.Equal("tajne haslo", loaded.Connection.Haslo);
            Assert.False(loaded.Connection.IsIntegratedSecurity());
            Assert.Equal(7, loaded.Credentials.Uzytkownik);
            Assert.Equal("haslo operatora", loaded.Credentials.Haslo);
            // The raw file is read to check that neither password appears in it as plain text.
            string file = File.ReadAllText(KeptConfigFile.Path);
            Assert.DoesNotContain("tajne haslo", file);
            Assert.DoesNotContain("haslo operatora", file);
        }

        [Fact]
        public void FileWithANonNumericOperatorIsReplacedByTheDefaultOne()
        {
            // Saving a fresh store first writes a complete file, so the operator node exists to be
            // overwritten.
            new ConfigStore().SaveConfig();
            XmlDocument document = new XmlDocument();
            document.Load(KeptConfigFile.Path);
            document.SelectSingleNode("Parametry_polaczenia/InsERT_GT/Uzytkownik").InnerText = "operator";
            document.Save(KeptConfigFile.Path);

            ConfigStore store = new ConfigStore();

            // A non-numeric operator loads as 0 here, while the rewritten file holds 20001, the
            // value the reload below expects.
            Assert.Equal(0, store.Credentials.Uzytkownik);
            document.Load(KeptConfigFile.Path);
            Assert.Equal("20001", document.SelectSingleNode("Parametry_polaczenia/InsERT_GT/Uzytkownik").InnerText);

            // Loading the rewritten defaults must leave the file byte for byte as it was, so the
            // default file does not count as invalid itself.
            string defaultFile = File.ReadAllText(KeptConfigFile.Path);
            ConfigStore reloaded = new ConfigStore();
            Assert.Equal("", reloaded.Connection.Serwer);
            Assert.Equal("", reloaded.Connection.BazaDanych);
            Assert.Equal("", reloaded.Connection.Uzytkownik);
            Assert.Equal("", reloaded.Connection.Haslo);
            Assert.True(reloaded.Connection.IsIntegratedSecurity());
            Assert.Equal(20001, reloaded.Credentials.Uzytkownik);
            Assert.Equal(defaultFile, File.ReadAllText(KeptConfigFile.Path));
        }

        [Fact]
        public void SettingsDialogShowsTheStoredLoginAndLocksItUnderIntegratedSecurity()
        {
            ConfigStore stored = new ConfigStore();
            // With no server the dialog tries no connection on opening.
            stored.Connection = SqlServerStandIn.Connection("");
            stored.Connection.SetIntegratedSecurity(true);
            stored.SaveConfig();

            using (Ustawienia dialog = new Ustawienia())
            {
                // The Load handler is called directly by name, so the dialog fills its boxes
                // without ever being shown.
                Reflect.Call(dialog, "TORLANEXUstawienia_Load", dialog, EventArgs.Empty);

                Assert.Equal("sa", Reflect.Field<TextBox>(dialog, "tbUzytkownik").Text);
                Assert.Equal("tajne haslo", Reflect.Field<TextBox>(dialog, "tbHaslo").Text);
                Assert.True(Reflect.Field<CheckBox>(dialog, "cbSterownik").Checked);
                Assert.False(Reflect.Field<TextBox>(dialog, "tbUzytkownik").Enabled);
                Assert.False(Reflect.Field<TextBox>(dialog, "tbHaslo").Enabled);
            }
        }
    }
}
