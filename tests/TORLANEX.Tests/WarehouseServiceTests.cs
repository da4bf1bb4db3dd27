/*
 * Tests WarehouseService against the class's SqlServerStandIn and against a loopback port with no
 * listener. The tests cover what TestConnection returns, that LoadProducts reaches the server, and
 * that CreateWarehouseDocuments refuses bad arguments with a plain Exception whose message is a
 * code.
 */
using System;
using System.Data.SqlClient;
using Warehouse.Integration;
using Xunit;

namespace TORLANEX.Tests
{
    public class WarehouseServiceTests : IClassFixture<SqlServerStandIn>
    {
        private readonly SqlServerStandIn server;

        public WarehouseServiceTests(SqlServerStandIn server)
        {
            this.server = server;
        }

        private static string ServerWhereNothingListens()
        {
            // FreePort closes its probe before returning, so a connection to that port is refused
            // unless something else takes it in the meantime.
            return SqlServerStandIn.Connection("127.0.0.1," + SqlServerStandIn.FreePort()).BuildConnectionString();
        }

        [Fact]
        public void TestConnectionSucceedsOnlyWhereTheServerAnswers()
        {
            Assert.True(WarehouseService.TestConnection(server.ConnectionString));
            Assert.False(WarehouseService.TestConnection(ServerWhereNothingListens()));
            // An empty connection string must also give false rather than throw.
            Assert.False(WarehouseService.TestConnection(""));
        }

        [Fact]
        public void LoadProductsRunsItsQueryOnTheServer()
        {
            WarehouseService service = new WarehouseService(server.ConnectionString, new DataSet(), null);

            // The query text is hidden, so the database rejects the id that stands in for it.
            SqlException error = Assert.Throws<SqlException>(() => service.LoadProducts(1));
            Assert.Contains("5014", error.Message);
        }

        [Fact]
        public void CreateWarehouseDocumentsRefusesBadRequestsBeforeConnecting()
        {
            // Nothing listens there: a check made after connecting would end in a SqlException.
            WarehouseService service = new WarehouseService(ServerWhereNothingListens(), new DataSet(), null);
            string longNotes = new string('x', 501);

            // Each case breaks one rule while the others hold: equal source and target products,
            // zero quantity, issue notes of 501 characters, and receipt notes of 501 characters.
            Assert.Equal("5500", Refusal(service, 1, 1, 1m, "", ""));
            Assert.Equal("5616", Refusal(service, 1, 2, 0m, "", ""));
            Assert.Equal("5682", Refusal(service, 1, 2, 1m, longNotes, ""));
            Assert.Equal("5784", Refusal(service, 1, 2, 1m, "", longNotes));
        }

        private static string Refusal(WarehouseService service, int sourceProductId, int targetProductId, decimal quantity, string issueNotes, string receiptNotes)
        {
            string issueNumber, receiptNumber;
            // Assert.Throws<Exception> requires exactly Exception and not a subtype, so a
            // SqlException from connecting would fail the test.
            return Assert.Throws<Exception>(() => service.CreateWarehouseDocuments(1, sourceProductId, targetProductId, quantity, 0, 0, issueNotes, receiptNotes, out issueNumber, out receiptNumber)).Message;
        }
    }
}
