using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Linq;
using PopFormDemo.PopDataWs;
using Xunit;

namespace PopFormDemo.Tests
{
    /// <summary>
    /// Calls the service as PopForm.dgPop_Loaded does: a new client, a Completed handler, then the
    /// Async call; the rows come from the stand-in's copy of 001_DaoWcf/Northwind.sql.
    /// </summary>
    public class PickerTests : IClassFixture<RunningService>
    {
        /// <summary>
        /// The handler is attached before the call starts so that no completion can be missed. The
        /// task ends with the event arguments whether the call failed or not, so callers check
        /// Error or Result themselves.
        /// </summary>
        internal static Task<TArgs> Load<TArgs>(Action<PopDataServiceClient, EventHandler<TArgs>> subscribe, Action<PopDataServiceClient> call)
            where TArgs : AsyncCompletedEventArgs
        {
            // Continuations run asynchronously, so the awaiting test does not resume inside the
            // client's event callback.
            var completed = new TaskCompletionSource<TArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
            var client = new PopDataServiceClient();
            subscribe(client, (sender, e) => completed.SetResult(e));
            call(client);
            return completed.Task;
        }

        static string[] Pairs(IEnumerable<PopFormClass> rows)
        {
            return rows.Select(row => row.ID + "=" + row.NAME).ToArray();
        }

        [Fact]
        public async Task CustomersPickerLoadsCustomersInIdOrder()
        {
            var e = await Load<GetSqlCustomersDataCompletedEventArgs>((c, h) => c.GetSqlCustomersDataCompleted += h, c => c.GetSqlCustomersDataAsync());
            Assert.Equal(new[] { "ALFKI=Alfreds Futterkiste", "ANATR=Ana Trujillo Emparedados y helados", "ANTON=Antonio Moreno Taquería",
                "AROUT=Around the Horn", "BERGS=Berglunds snabbköp", "BLAUS=Blauer See Delikatessen" }, Pairs(e.Result));
        }

        [Fact]
        public async Task ProductsPickerLoadsProductsInNumericIdOrder()
        {
            var e = await Load<GetSqlProductsDataCompletedEventArgs>((c, h) => c.GetSqlProductsDataCompleted += h, c => c.GetSqlProductsDataAsync());
            // Range(1, 12) requires exactly twelve rows with IDs in numeric order. Text order
            // would instead put 10, 11 and 12 between 1 and 2.
            Assert.Equal(Enumerable.Range(1, 12).Select(id => id.ToString()), e.Result.Select(row => row.ID));
            Assert.Equal(new[] { "1=Chai", "4=Chef Anton's Cajun Seasoning", "10=Ikura" }, Pairs(e.Result.Where(row => row.ID == "1" || row.ID == "4" || row.ID == "10")));
        }

        [Fact]
        public async Task EmployeesPickerShowsLastNames()
        {
            var e = await Load<GetSqlEmployeesDataCompletedEventArgs>((c, h) => c.GetSqlEmployeesDataCompleted += h, c => c.GetSqlEmployeesDataAsync());
            Assert.Equal(new[] { "1=Davolio", "2=Fuller", "3=Leverling", "4=Peacock", "5=Buchanan" }, Pairs(e.Result));
        }

        [Fact]
        public void RootOfTheServiceAddressAnswersTheClientAccessPolicy()
        {
            // The leading slash replaces the whole path of the endpoint address, so the request
            // goes to the root of its host and port.
            var policy = new Uri(new PopDataServiceClient().Endpoint.Address.Uri, "/clientaccesspolicy.xml");
            // Single fails unless the policy holds exactly one allow-from element.
            var allow = XDocument.Parse(new WebClient().DownloadString(policy)).Descendants("allow-from").Single();
            Assert.Contains("SOAPAction", allow.Attribute("http-request-headers").Value);
            Assert.Equal("*", allow.Element("domain").Attribute("uri").Value);
        }
    }

    /// <summary>The service runs without its database, so every call fails with the connection error.</summary>
    public class UnreachableDatabaseTests
    {
        [Fact]
        public async Task ReadingResultRethrowsTheServiceError()
        {
            // Only the service is started here, with no database. This relies on test classes not
            // running in parallel, because the fixture's service is started from the same
            // executable.
            var service = Hosts.StartService();
            try
            {
                var e = await PickerTests.Load<GetSqlProductsDataCompletedEventArgs>((c, h) => c.GetSqlProductsDataCompleted += h, c => c.GetSqlProductsDataAsync());
                var fault = Assert.IsType<FaultException<ExceptionDetail>>(e.Error);
                Assert.Equal("System.Data.SqlClient.SqlException", fault.Detail.Type);
                // Reading Result throws a wrapper exception whose inner exception is the same
                // fault instance held in Error.
                Assert.Same(fault, Assert.ThrowsAny<Exception>(() => e.Result).InnerException);
            }
            finally
            {
                Hosts.Stop(service);
            }
        }
    }
}
