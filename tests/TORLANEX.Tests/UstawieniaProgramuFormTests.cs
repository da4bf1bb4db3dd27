/*
 * Checks that UstawieniaProgramuForm shows the DniDoCenStalych value stored in SwapSettings and
 * that accepting the dialog saves an edited value to the database.
 */
using System.Windows.Forms;
using GoodsExchange;
using Xunit;

namespace TORLANEX.Tests
{
    public class UstawieniaProgramuFormTests : IClassFixture<SqlServerStandIn>
    {
        private readonly SqlServerStandIn server;

        public UstawieniaProgramuFormTests(SqlServerStandIn server)
        {
            this.server = server;
        }

        [Fact]
        public void ProgramSettingsDialogShowsTheStoredDaysAndSavesTheNewCount()
        {
            SwapSettings stored = new SwapSettings(server.ConnectionString);
            stored.LoadValues();
            stored.Limits.DniDoCenStalych = 1;
            stored.SaveValues();

            using (UstawieniaProgramuForm form = new UstawieniaProgramuForm(server.ConnectionString))
            {
                // Show rather than ShowDialog keeps the test running while the form is open.
                form.Show();
                NumericUpDown days = Reflect.Field<NumericUpDown>(form, "nrDniDoCenStalych");
                Assert.Equal(1m, days.Value);

                days.Value = 2;
                // Clicking bAkceptuj is expected to set DialogResult to OK and to store 2, which a
                // new SwapSettings then reads.
                Reflect.Field<Button>(form, "bAkceptuj").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            SwapSettings saved = new SwapSettings(server.ConnectionString);
            saved.LoadValues();
            Assert.Equal(2, saved.Limits.DniDoCenStalych);
        }
    }
}
