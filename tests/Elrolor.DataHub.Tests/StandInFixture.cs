using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using Elrolor.DataHub.Services;
using Elrolor.DataHub.Stubs;

namespace Elrolor.DataHub.Tests
{
    /// <summary>
    /// The DataHub stand-in, started in-process on a free loopback port
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly DataHubServer _server;

        public StandInFixture()
        {
            _server = new DataHubServer(FreePort());
            _server.Start();
        }

        public Uri BaseAddress => _server.BaseAddress;

        /// <summary>
        /// Settings holding the token of a fresh demo session
        /// </summary>
        public ClientConnectionSettings LogIn(ClientMessageFormat format = ClientMessageFormat.Json)
        {
            var settings = new ClientConnectionSettings {BaseAddress = BaseAddress, MessageFormat = format};
            // Each call logs in as demo on fresh settings, copies the token into them and disposes
            // the login result; the settings keep the token and chosen format for any client built
            // from them.
            using (var login = new AccountServiceClient(settings).Login(new LoginRequest {login = "demo", password = "demo"}, CancellationToken.None))
            {
                settings.Token = login.Result.Token;
            }
            return settings;
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped so the server can bind
            // it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }
}
