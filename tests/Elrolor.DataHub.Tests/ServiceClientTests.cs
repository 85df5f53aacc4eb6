using System.Collections.Generic;
using System.Net;
using System.Threading;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using Elrolor.DataHub.Entities.ArchiveService.Contracts;
using Elrolor.DataHub.Entities.CAService.Contracts;
using Elrolor.DataHub.Entities.Exceptions;
using Elrolor.DataHub.Entities.InfoService.Contracts;
using Elrolor.DataHub.Entities.NsdService.Contracts;
using Elrolor.DataHub.Entities.OAuth;
using Elrolor.DataHub.Entities.RatingService.Contracts;
using Elrolor.DataHub.Entities.ReutersService.Contracts;
using Elrolor.DataHub.Entities.RiskService.Contracts;
using Elrolor.DataHub.Services;

using Xunit;

using ForecastRequests = Elrolor.DataHub.Entities.ForecastService.Contracts;
using MoexRequests = Elrolor.DataHub.Entities.MoexService.Contracts;
using RUPriceRequests = Elrolor.DataHub.Entities.RUPriceService.Contracts;

namespace Elrolor.DataHub.Tests
{
    /// <summary>
    /// One test per service client, through the real client and the stand-in
    /// </summary>
    public class ServiceClientTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Shared by xUnit through IClassFixture: built once before the first test of the class and
        /// disposed after the last.
        /// </summary>
        private readonly StandInFixture _standIn;

        public ServiceClientTests(StandInFixture standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void AccountLogsInValidatesAndLogsOff()
        {
            var settings = new ClientConnectionSettings {BaseAddress = _standIn.BaseAddress};
            var account = new AccountServiceClient(settings);
            // Logs in directly rather than through LogIn, since this test needs the raw token to
            // pass to Validate, Subscription and Logoff.
            var token = account.Login(new LoginRequest {login = "demo", password = "demo"}, CancellationToken.None).Result.Token;

            Assert.Equal(0, account.Validate(new ValidateRequest {token = token}, CancellationToken.None).Result.Status);
            Assert.Equal("demo", account.Subscription(new SubscriptionRequest {token = token}, CancellationToken.None).Result.User.Login);
            // Only the side effect matters, so the result is disposed at once.
            account.Logoff(new LogoffRequest {token = token}, CancellationToken.None).Dispose();
            var afterLogoff = account.Validate(new ValidateRequest {token = token}, CancellationToken.None).Result;
            Assert.Equal(1, afterLogoff.Status);
            Assert.Equal("Token is not valid", afterLogoff.Description);

            // A wrong password surfaces as a DataHubServiceException carrying HTTP 401, not as a
            // failed result.
            var error = Assert.Throws<DataHubServiceException>(() => account.Login(new LoginRequest {login = "demo", password = "wrong"}, CancellationToken.None));
            Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
        }

        [Fact]
        public void OAuth2LogsInInTwoSteps()
        {
            var account = new AccountServiceClient(new ClientConnectionSettings {BaseAddress = _standIn.BaseAddress});

            var step1 = account.OAuth2Login1(new OAuth2Login1Request {provider = "google", state = "s1"}, CancellationToken.None).Result;
            var step2 = account.OAuth2Login2(new OAuth2Login2Request {provider = "google", providerParams = new ProviderParams {{"code", "c0de"}}}, CancellationToken.None).Result;

            Assert.Equal(_standIn.BaseAddress + "Account/OAuth2/google?state=s1", step1.ServerAuthUri);
            Assert.Equal(0, account.Validate(new ValidateRequest {token = step2.Token}, CancellationToken.None).Result.Status);
            // Without a code in providerParams step two is refused with 401.
            var error = Assert.Throws<DataHubServiceException>(() => account.OAuth2Login2(new OAuth2Login2Request {provider = "google", providerParams = new ProviderParams()}, CancellationToken.None));
            Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
        }

        [Fact]
        public void InfoGivesMoneyFlowAndEmissionDocs()
        {
            // LogIn opens a fresh demo session, so this client's token is not shared with other
            // tests.
            var client = new InfoServiceClient(_standIn.LogIn());

            var moneyFlow = client.GetMoneyFlow(new GetMoneyFlowRequest {id = "RU000A0JX0J2"}, CancellationToken.None).Result;
            var docs = client.GetEmissionDocs(new GetEmissionDocsRequest {ids = "RU000A0JX0J2,RU000A0JTYA5", fields = "id,name"}, CancellationToken.None).Result;

            Assert.Equal(1045.50m, moneyFlow.MoneyFlow);
            // The comma-separated ids pass through as one string, unsplit.
            TableAssert.Echoes(docs, "ids", "RU000A0JX0J2,RU000A0JTYA5", "fields", "id,name");
        }

        [Fact]
        public void RatingGivesCompanyRatingsHistory()
        {
            var client = new RatingServiceClient(_standIn.LogIn());

            var table = client.GetCompanyRatingsHistory(new GetCompanyRatingsHistoryRequest {id = "7707083893", dateFrom = "2025-01-01", sort = 1}, CancellationToken.None).Result;

            // Numeric parameters come back as their text, so sort = 1 is expected as "1".
            TableAssert.Echoes(table, "id", "7707083893", "dateFrom", "2025-01-01", "sort", "1");
        }

        [Fact]
        public void CorporateActionGivesTheFieldList()
        {
            var client = new CAServiceClient(_standIn.LogIn());

            var fields = client.GetActionFieldList(new GetActionFieldListRequest {withDetails = true}, CancellationToken.None).Result;

            // Assert.Single fails unless exactly one field comes back, and returns it for the name
            // check.
            Assert.Equal("RecordDate", Assert.Single(fields.Fields).Name);
        }

        [Fact]
        public void ForecastGivesTargetPrices()
        {
            var client = new ForecastServiceClient(_standIn.LogIn());

            var table = client.GetTargetPriceList(new ForecastRequests.GetTargetPriceListRequest {filter = "ticker = 'SBER'"}, CancellationToken.None).Result;

            // The filter keeps its quotes and spaces through the query string.
            TableAssert.Echoes(table, "filter", "ticker = 'SBER'");
        }

        [Fact]
        public void MoexGivesBoardsAndHistory()
        {
            var client = new MoexServiceClient(_standIn.LogIn());

            var boards = client.GetBoardsList(new MoexRequests.GetBoardsListRequest(), CancellationToken.None).Result;
            var history = client.GetHistory(new MoexRequests.GetHistoryRequest {engine = "stock", instruments = "SBER,GAZP", dateFrom = "2026-12-01"}, CancellationToken.None).Result;

            // Walks to the first board of the first group, market and engine of the nested boards
            // tree.
            Assert.Equal("TQCB", boards.Engines[0].Markets[0].BoardGroups[0].Boards[0].BoardId);
            // market is not set on the request, yet it is expected as a column holding null, so
            // unset parameters still get echoed.
            TableAssert.Echoes(history, "engine", "stock", "instruments", "SBER,GAZP", "dateFrom", "2026-12-01", "market", null);
        }

        [Fact]
        public void NsdGivesCoupons()
        {
            var client = new NsdServiceClient(_standIn.LogIn());

            var table = client.GetCoupons(new GetCouponsRequest {filter = "code = 'RU000A0JX0J2'"}, CancellationToken.None).Result;

            TableAssert.Echoes(table, "filter", "code = 'RU000A0JX0J2'");
        }

        [Fact]
        public void ArchiveGivesCurrencyRateAndMultiHistory()
        {
            var client = new ArchiveServiceClient(_standIn.LogIn());

            var rate = client.GetCurrencyRate(new GetCurrencyRateRequest {from = "USD", to = "RUB", date = "2026-12-01"}, CancellationToken.None).Result;
            var history = client.GetMultiHistory(new GetMultiHistoryRequest {instruments = "SBER", fields = "close", grouping = 2}, CancellationToken.None).Result;

            Assert.Equal(91.2345m, rate.Rate);
            // grouping is an integer on the request and comes back as the string "2".
            TableAssert.Echoes(history, "instruments", "SBER", "fields", "close", "grouping", "2");
        }

        [Fact]
        public void RiskGivesFairValueAnUnknownSymbolsErrorAndMarketRiskData()
        {
            var client = new RiskServiceClient(_standIn.LogIn());

            var fairValue = client.GetFairValue(new GetFairValueRequest {symbol = "RU000A0JX0J2", date = "2026-12-01"}, CancellationToken.None).Result;
            var unknown = Assert.Throws<DataHubServiceException>(() => client.GetFairValue(new GetFairValueRequest {symbol = "XS0000000000"}, CancellationToken.None));
            var marketRisk = client.GetMarketRiskData(new GetMarketRiskDataRequest {ids = "RU000A0JX0J2", offerEnable = true}, CancellationToken.None).Result;

            Assert.Equal(101.25m, fairValue.Value);
            Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
            Assert.Equal("No data for Risk/FairValue with these parameters", unknown.Message);
            // The bool true is echoed as "True", the text Boolean.ToString gives.
            TableAssert.Echoes(marketRisk, "ids", "RU000A0JX0J2", "offerEnable", "True");
        }

        [Fact]
        public void ReutersGivesFieldsAndEndOfDay()
        {
            var client = new ReutersServiceClient(_standIn.LogIn());

            var fields = client.GetFields(new GetFieldsRequest {template = "EOD"}, CancellationToken.None).Result;
            var endOfDay = client.EndOfDay(new EndOfDayRequest {code = "SBER.MM", fields = "CLOSE", is_original_fields = 1}, CancellationToken.None).Result;

            TableAssert.Echoes(fields, "template", "EOD");
            TableAssert.Echoes(endOfDay, "code", "SBER.MM", "fields", "CLOSE", "is_original_fields", "1");
        }

        /// <summary>
        /// Runs once per message format, so the RUPrice history request is sent and its table read
        /// back in JSON, XML and protobuf.
        /// </summary>
        [Theory]
        [InlineData(ClientMessageFormat.Json)]
        [InlineData(ClientMessageFormat.Xml)]
        [InlineData(ClientMessageFormat.Protobuf)]
        public void RUPricePostsTheHistoryRequest(ClientMessageFormat format)
        {
            var client = new RUPriceServiceClient(_standIn.LogIn(format));
            var request = new RUPriceRequests.GetHistoryRequest
            {
                ids = new List<string> {"RU000A0JX0J2", "RU000A0JTYA5"}, dateFrom = "2026-11-01", dateTo = "2026-11-30", version = 2
            };

            // The result is disposable; using releases it once the echo has been checked.
            using (var history = client.GetHistory(request, CancellationToken.None))
            {
                // The ids list is expected back joined with commas, the same form the string-typed
                // ids of other requests use.
                TableAssert.Echoes(history.Result, "ids", "RU000A0JX0J2,RU000A0JTYA5", "dateFrom", "2026-11-01", "dateTo", "2026-11-30", "version", "2");
            }
        }
    }
}
