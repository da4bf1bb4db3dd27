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
            Assert.True(first.FirstValue <= 0 && first.SecondValue <= 0 && first.ThirdValue <= 0);

            first.FirstValue = 4;
            first.SecondValue = 5;
            first.ThirdValue = 6;
            first.Limits.DniDoCenStalych = 3;
            first.SaveValues();

            SwapSettings second = new SwapSettings(server.ConnectionString);
            second.LoadValues();
            Assert.Equal(4, second.FirstValue);
            Assert.Equal(5, second.SecondValue);
            Assert.Equal(6, second.ThirdValue);
            Assert.Equal(3, second.Limits.DniDoCenStalych);
        }
    }
}
