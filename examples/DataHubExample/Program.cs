/*
 * Command-line walk-through of the client library. It builds one ClientConnectionSettings from the
 * arguments, logs in through AccountServiceClient and stores the returned token in those settings.
 * It then reads a bond security list from InfoServiceClient and a fair value from
 * RiskServiceClient before logging off. Every client is built over the same settings object, so
 * the token set after login is visible to all of them. Each result is read inside a using block
 * that disposes its HTTP response.
 */
using System;
using System.Linq;
using System.Threading;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using Elrolor.DataHub.Entities.InfoService.Contracts;
using Elrolor.DataHub.Entities.RiskService.Contracts;
using Elrolor.DataHub.Services;

namespace DataHubExample
{
    /// <summary>
    /// Usage: DataHubExample &lt;base address&gt; &lt;login&gt; &lt;password&gt; [json|xml|protobuf]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The fourth argument picks the format by enum name, ignoring case, so "protobuf"
            // gives Protobuf. Without it Json is used, and a name that is not in the enum makes
            // Enum.Parse throw.
            var settings = new ClientConnectionSettings
            {
                BaseAddress = new Uri(args[0]),
                MessageFormat = args.Length > 3 ? (ClientMessageFormat) Enum.Parse(typeof (ClientMessageFormat), args[3], true) : ClientMessageFormat.Json
            };
            var account = new AccountServiceClient(settings);
            using (var login = account.Login(new LoginRequest {login = args[1], password = args[2]}, CancellationToken.None))
            {
                settings.Token = login.Result.Token;
            }
            Console.WriteLine("Logged in, token " + settings.Token);

            using (var securities = new InfoServiceClient(settings).GetSecurityList(new GetSecurityListRequest {filter = "SecurityType = 'Bond'"}, CancellationToken.None))
            {
                var table = securities.Result;
                // Prints the header line, for example "Name (String) | Price (Double)", and then
                // one line per row with the cells joined the same way.
                Console.WriteLine(string.Join(" | ", table.Columns.Select(column => column.Name + " (" + column.Type + ")")));
                foreach (var row in table.Rows)
                {
                    Console.WriteLine(string.Join(" | ", row));
                }
            }

            using (var fairValue = new RiskServiceClient(settings).GetFairValue(new GetFairValueRequest {symbol = "RU000A0JX0J2", date = "2026-12-10"}, CancellationToken.None))
            {
                Console.WriteLine("Fair value of RU000A0JX0J2: " + fairValue.Result.Value + ", accrued interest " + fairValue.Result.AccruedInterest);
            }

            account.Logoff(new LogoffRequest {token = settings.Token}, CancellationToken.None).Dispose();
            Console.WriteLine("Logged off");
        }
    }
}
