/*
 * Checks that closing MainForm writes the chosen issue and receipt categories to the SwapSettings
 * stored in the class's SqlServerStandIn database. A warehouse box with nothing chosen must leave
 * the stored warehouse as it was. KeptConfigFile restores Konfiguracja.xml in Dispose, because the
 * test saves a configuration that points at this server.
 */
using System;
using System.Windows.Forms;
using GoodsExchange;
using Persistence;
using Xunit;

namespace TORLANEX.Tests
{
    public class MainFormClosingTests : IClassFixture<SqlServerStandIn>, IDisposable
    {
        private readonly SqlServerStandIn server;
        private readonly KeptConfigFile keptConfig = new KeptConfigFile();

        public MainFormClosingTests(SqlServerStandIn server)
        {
            this.server = server;
        }

        public void Dispose()
        {
            keptConfig.Dispose();
        }

        [Fact]
        public void ClosingTheMainWindowStoresTheChosenCategoriesAndKeepsAnUnchosenWarehouse()
        {
            ConfigStore config = new ConfigStore();
            config.Connection = SqlServerStandIn.Connection(server.Server);
            config.SaveConfig();
            SwapSettings stored = new SwapSettings(server.ConnectionString);
            stored.LoadValues();
            // Warehouse 3 is stored in advance, so the final check for 3 shows that the empty
            // warehouse box did not overwrite it.
            stored.SourceWarehouseId = 3;
            stored.SaveValues();

            using (MainForm form = new MainForm())
            {
                Choose(form, "sourceWarehouseComboBox");
                Choose(form, "issueCategoryComboBox", 8);
                Choose(form, "receiptCategoryComboBox", 9);
                // The closing handler is called directly, with a user-closing reason and no
                // cancel, instead of closing a shown window.
                Reflect.Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }

            SwapSettings saved = new SwapSettings(server.ConnectionString);
            saved.LoadValues();
            Assert.Equal(3, saved.SourceWarehouseId);
            Assert.Equal(8, saved.IssueCategoryId);
            Assert.Equal(9, saved.ReceiptCategoryId);
        }

        // Stands in for the warehouse and category lists, which the hidden binding names keep from
        // loading: the combo box holds the given ids, the first one chosen.
        private static void Choose(MainForm form, string comboBoxName, params int[] ids)
        {
            ComboBox comboBox = Reflect.Field<ComboBox>(form, comboBoxName);
            // DataSource and ValueMember are cleared first, because a ValueMember naming a member
            // that int lacks would be rejected when the int array is bound.
            comboBox.DataSource = null;
            comboBox.ValueMember = "";
            comboBox.DataSource = ids;
        }
    }
}
