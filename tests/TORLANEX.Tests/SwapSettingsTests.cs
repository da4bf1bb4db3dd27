/*
 * Checks that SwapSettings values saved by one instance, including the DniDoCenStalych limit, are
 * read back by a new instance over the same database.
 */
using GoodsExchange;
using Xunit;

namespace TORLANEX.Tests
{
    public class SwapSettingsTests : IClassFixture<SqlServerStandIn>
    {
        private readonly SqlServerStandIn server;

        public SwapSettingsTests(SqlServerStandIn server)
        {
            this.server = server;
        }

        [Fact]
        public void ValuesSavedByOneInstanceAreReadByANewOne()
        {
            SwapSettings first = new SwapSettings(server.ConnectionString);
            first.LoadValues();
            // The fixture gives this class its own new database, so no ids have been chosen yet
            // and each one loads as zero or less.
            Assert.True(first.SourceWarehouseId <= 0 && first.IssueCategoryId <= 0 && first.ReceiptCategoryId <= 0);

            first.SourceWarehouseId = 4;
            first.IssueCategoryId = 5;
            first.ReceiptCategoryId = 6;
            first.Limits.DniDoCenStalych = 3;
            first.SaveValues();

            SwapSettings second = new SwapSettings(server.ConnectionString);
            second.LoadValues();
            Assert.Equal(4, second.SourceWarehouseId);
            Assert.Equal(5, second.IssueCategoryId);
            Assert.Equal(6, second.ReceiptCategoryId);
            Assert.Equal(3, second.Limits.DniDoCenStalych);
        }
    }
}
