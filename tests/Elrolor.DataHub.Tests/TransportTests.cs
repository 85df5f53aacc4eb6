using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.Exceptions;
using Elrolor.DataHub.Entities.InfoService.Contracts;
using Elrolor.DataHub.Entities.NsdService.Contracts;
using Elrolor.DataHub.Entities.RiskService.Contracts;
using Elrolor.DataHub.Services;

using Xunit;

namespace Elrolor.DataHub.Tests
{
    /// <summary>
    /// DataHubClient through a real client: the three call styles, errors, files and the three formats
    /// </summary>
    public class TransportTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture _standIn;

        public TransportTests(StandInFixture standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void SyncCallGivesTheTable()
        {
            var client = new InfoServiceClient(_standIn.LogIn());
            // The filter holds quotes, spaces, & and %, which must be escaped in the query string
            // and arrive unchanged.
            using (var result = client.GetSecurityList(new GetSecurityListRequest {filter = "isin = 'RU000A0JX0J2' & 50%"}, CancellationToken.None))
            {
                TableAssert.Echoes(result.Result, "filter", "isin = 'RU000A0JX0J2' & 50%");
            }
        }

        [Fact]
        public async Task TaskCallGivesTheTable()
        {
            var client = new InfoServiceClient(_standIn.LogIn());
            using (var result = await client.GetSecurityListAsync(new GetSecurityListRequest {filter = "async"}, CancellationToken.None))
            {
                TableAssert.Echoes(result.Result, "filter", "async");
            }
        }

        [Fact]
        public async Task BeginEndCallGivesTheTableToTheCallback()
        {
            var client = new InfoServiceClient(_standIn.LogIn());
            var state = new object();
            var done = new TaskCompletionSource<Tuple<object, TableResult>>();
            // The callback calls EndGetSecurityList itself and hands the result, or any exception,
            // to the TaskCompletionSource, so a failure shows in the test instead of leaving it
            // waiting.
            client.BeginGetSecurityList(new GetSecurityListRequest {filter = "apm"}, TimeSpan.FromSeconds(5), asyncResult =>
            {
                try
                {
                    done.SetResult(Tuple.Create(asyncResult.AsyncState, client.EndGetSecurityList(asyncResult).Result));
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            }, state);

            // WaitAsync bounds the wait at 10 seconds, throwing TimeoutException if the callback
            // never runs.
            var seen = await done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // AsyncState must be the very object passed to Begin.
            Assert.Same(state, seen.Item1);
            TableAssert.Echoes(seen.Item2, "filter", "apm");
        }

        [Fact]
        public void BeginEndCallWhoseTimeoutRunsOutThrowsTheCancellation()
        {
            // Takes connections but never answers, so the call can only end by its timeout.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var address = new Uri("http://127.0.0.1:" + ((IPEndPoint) silent.LocalEndpoint).Port + "/");
                var client = new InfoServiceClient(new ClientConnectionSettings {BaseAddress = address, Token = "t"});
                // After 300 ms the call gives up; the wait handle must then be signalled and End
                // must rethrow the cancellation, any OperationCanceledException subtype being
                // accepted.
                var asyncResult = client.BeginGetSecurityList(new GetSecurityListRequest(), TimeSpan.FromMilliseconds(300), null, null);

                Assert.True(asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.ThrowsAny<OperationCanceledException>(() => client.EndGetSecurityList(asyncResult));
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails.
                silent.Stop();
            }
        }

        [Fact]
        public void WrongTokenThrowsTheStatusAndTheServiceMessage()
        {
            var settings = new ClientConnectionSettings {BaseAddress = _standIn.BaseAddress, Token = "not-a-session"};

            // A token that is no session gives 401, and the exception's Message is the service's
            // own text.
            var error = Assert.Throws<DataHubServiceException>(() => new InfoServiceClient(settings).GetSecurityList(new GetSecurityListRequest(), CancellationToken.None));

            Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
            Assert.Equal("The token is missing or not valid", error.Message);
        }

        [Fact]
        public void SirFileGivesTheFileNameAndBytes()
        {
            var client = new NsdServiceClient(_standIn.LogIn());
            using (var file = client.GetSirFile(new GetSirFileRequest {date = "2026-12-01"}, CancellationToken.None))
            {
                // The file result carries name, content type and raw bytes; the content is read
                // back as UTF-8 text.
                Assert.Equal("sir_2026-12-01.txt", file.Result.FileName);
                Assert.Equal(MediaTypeNames.ApplicationOctetStream, file.Result.ContentType);
                Assert.Equal("SIR file for 2026-12-01", Encoding.UTF8.GetString(file.Result.Content));
            }
        }

        /// <summary>
        /// JSON is left out here because the other tests already use it as LogIn's default.
        /// </summary>
        [Theory]
        [InlineData(ClientMessageFormat.Xml)]
        [InlineData(ClientMessageFormat.Protobuf)]
        public void TableAndTypedCallsWorkInEachFormat(ClientMessageFormat format)
        {
            var settings = _standIn.LogIn(format);

            // One session's settings serve both clients, checking a table result and a typed
            // result in the same format.
            using (var table = new InfoServiceClient(settings).GetSecurityList(new GetSecurityListRequest {filter = "x < 1"}, CancellationToken.None))
            using (var fairValue = new RiskServiceClient(settings).GetFairValue(new GetFairValueRequest {symbol = "RU000A0JX0J2"}, CancellationToken.None))
            {
                TableAssert.Echoes(table.Result, "filter", "x < 1");
                Assert.Equal(101.25m, fairValue.Result.Value);
                Assert.Equal(12.34m, fairValue.Result.AccruedInterest);
            }
        }
    }
}
