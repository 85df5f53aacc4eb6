// Stand-in for the DataHub web service (which these machines cannot reach): just enough of it for the
// library's clients to run end to end. Sign-in and sessions live in memory, table calls echo their
// parameters, typed calls answer from data.json, Nsd/SirFile answers a small text file.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using Elrolor.DataHub.Entities.ArchiveService.Contracts;
using Elrolor.DataHub.Entities.Exceptions;
using Elrolor.DataHub.Entities.InfoService.Contracts;
using Elrolor.DataHub.Entities.ReutersService.Contracts;
using Elrolor.DataHub.Entities.RiskService.Contracts;
using Elrolor.DataHub.Entities.Utils;

using Newtonsoft.Json.Linq;

namespace Elrolor.DataHub.Stubs
{
    public sealed class DataHubServer : IDisposable
    {
        /// <summary>
        /// Request type of each POST path
        /// </summary>
        private static readonly Dictionary<string, Type> PostModels = new Dictionary<string, Type>
        {
            {"Account/Login", typeof (LoginRequest)},
            {"Account/Logoff", typeof (LogoffRequest)},
            {"Account/OAuth2/Login/1", typeof (OAuth2Login1Request)},
            {"Account/OAuth2/Login/2", typeof (OAuth2Login2Request)},
            {"Info/EmissionDocs", typeof (GetEmissionDocsRequest)},
            {"Moex/History", typeof (Entities.MoexService.Contracts.GetHistoryRequest)},
            {"Archive/MultiHistory", typeof (GetMultiHistoryRequest)},
            {"Risk/MarketRiskData", typeof (GetMarketRiskDataRequest)},
            {"RUPrice/History", typeof (Entities.RUPriceService.Contracts.GetHistoryRequest)},
            {"Reuters/FintoolRefData", typeof (FintoolRefDataRequest)},
            {"Reuters/EndOfDay", typeof (EndOfDayRequest)}
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, string> _sessions = new ConcurrentDictionary<string, string>();
        private readonly JObject _data;

        public DataHubServer(int port)
        {
            BaseAddress = new Uri("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/");
            _listener.Prefixes.Add(BaseAddress.ToString());
            using (var reader = new StreamReader(typeof (DataHubServer).Assembly.GetManifestResourceStream("data.json")))
            {
                _data = JObject.Parse(reader.ReadToEnd());
            }
        }

        public Uri BaseAddress { get; }

        public void Start()
        {
            _listener.Start();
            Task.Run(Listen);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var body = new MemoryStream();
            try
            {
                var path = request.Url.AbsolutePath.Trim('/');
                var query = request.QueryString.AllKeys.Where(key => key != null)
                    .ToDictionary(key => key, key => QueryStringConverter.ConvertStringToValue<string>(request.QueryString[key]));
                object model = null;
                Type modelType;
                if (PostModels.TryGetValue(path, out modelType) && request.HasEntityBody)
                {
                    model = Call(SerializerFor(request.ContentType), "Deserialize", modelType, request.InputStream);
                }
                var answer = Answer(path, query, model);
                var file = answer as FileResult;
                if (file != null)
                {
                    response.ContentType = file.ContentType;
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + file.FileName + "\"");
                    body.Write(file.Content, 0, file.Content.Length);
                }
                else
                {
                    var serializer = SerializerFor(string.Join(",", request.AcceptTypes ?? new string[0]));
                    response.ContentType = serializer.SerializeContentType;
                    Call(serializer, "Serialize", answer.GetType(), answer, body);
                }
            }
            catch (Exception e)
            {
                var error = e.GetBaseException() as DataHubServiceException;
                response.StatusCode = (int) (error?.StatusCode ?? HttpStatusCode.InternalServerError);
                response.ContentType = "text/plain; charset=utf-8";
                body.SetLength(0);
                var message = Encoding.UTF8.GetBytes(e.GetBaseException().Message);
                body.Write(message, 0, message.Length);
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body.GetBuffer(), 0, (int) body.Length);
            response.Close();
        }

        private object Answer(string path, Dictionary<string, string> query, object model)
        {
            switch (path)
            {
                case "Account/Login":
                    var login = (LoginRequest) model;
                    var known = _data["users"].Any(user => !string.IsNullOrEmpty(login.login)
                                                           && (string) user["login"] == login.login
                                                           && (string) user["password"] == login.password);
                    if (!known)
                    {
                        throw new DataHubServiceException(HttpStatusCode.Unauthorized, "Wrong login or password");
                    }
                    return new LoginResponse {Token = OpenSession(login.login)};
                case "Account/Logoff":
                    string closed;
                    _sessions.TryRemove(((LogoffRequest) model).token ?? string.Empty, out closed);
                    return new LogoffResponse();
                case "Account/Validate":
                    var live = query.ContainsKey("token") && _sessions.ContainsKey(query["token"] ?? string.Empty);
                    return new ValidateResponse {Status = live ? 0 : 1, Description = live ? "Token is valid" : "Token is not valid"};
                case "Account/OAuth2/Login/1":
                    var step1 = (OAuth2Login1Request) model;
                    return new OAuth2Login1Response
                    {
                        ServerAuthUri = BaseAddress + "Account/OAuth2/" + Uri.EscapeDataString(step1.provider ?? string.Empty)
                                        + "?state=" + Uri.EscapeDataString(step1.state ?? string.Empty)
                    };
                case "Account/OAuth2/Login/2":
                    var step2 = (OAuth2Login2Request) model;
                    string code;
                    if (step2.providerParams == null || !step2.providerParams.TryGetValue("code", out code) || string.IsNullOrEmpty(code))
                    {
                        throw new DataHubServiceException(HttpStatusCode.Unauthorized, "The provider gave no code");
                    }
                    return new LoginResponse {Token = OpenSession(step2.provider)};
            }
            string token;
            string sessionLogin;
            if (!query.TryGetValue("token", out token) || token == null || !_sessions.TryGetValue(token, out sessionLogin))
            {
                throw new DataHubServiceException(HttpStatusCode.Unauthorized, "The token is missing or not valid");
            }
            query.Remove("token");
            if (path == "Account/Subscription")
            {
                return new SubscriptionResponse {User = new SubscriptionUser {Login = sessionLogin}};
            }
            if (path == "Nsd/SirFile")
            {
                string date;
                query.TryGetValue("date", out date);
                return new FileResult
                {
                    FileName = "sir_" + date + ".txt",
                    ContentType = MediaTypeNames.ApplicationOctetStream,
                    Content = Encoding.UTF8.GetBytes("SIR file for " + date)
                };
            }
            var entries = _data["answers"][path];
            if (entries != null)
            {
                var entry = entries.FirstOrDefault(candidate => candidate["keys"] == null || ((JObject) candidate["keys"]).Properties()
                    .All(key => query.ContainsKey(key.Name) && query[key.Name] == (string) key.Value));
                if (entry == null)
                {
                    throw new DataHubServiceException(HttpStatusCode.NotFound, "No data for " + path + " with these parameters");
                }
                return entry["value"].ToObject(typeof (DataHubClient).Assembly.GetType((string) entry["type"], true));
            }
            return Echo(query, model);
        }

        /// <summary>
        /// One String column per parameter received (the query's, then the model's properties) and one row of their values
        /// </summary>
        private static TableResult Echo(Dictionary<string, string> query, object model)
        {
            var values = query.ToList();
            if (model != null)
            {
                foreach (var property in model.GetType().GetProperties())
                {
                    var value = property.GetValue(model);
                    var list = value as IEnumerable;
                    var text = list != null && !(value is string)
                        ? string.Join(",", list.Cast<object>().Select(item => Convert.ToString(item, CultureInfo.InvariantCulture)))
                        : value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
                    values.Add(new KeyValuePair<string, string>(property.Name, text));
                }
            }
            var table = new TableResult();
            table.Columns.AddRange(values.Select(pair => new TableColumn {Name = pair.Key, Type = TableColumnType.String}));
            table.Rows.Add(values.Select(pair => (object) pair.Value).ToArray());
            return table;
        }

        private string OpenSession(string login)
        {
            var token = Guid.NewGuid().ToString("N");
            _sessions[token] = login;
            return token;
        }

        private static IModelSerializer SerializerFor(string mediaType)
        {
            if (mediaType != null && mediaType.Contains(MediaTypeNames.ApplicationXml))
            {
                return new XmlModelSerializer();
            }
            if (mediaType != null && mediaType.Contains(MediaTypeNames.ApplicationXProtoBuf))
            {
                return new ProtobufModelSerializer();
            }
            return new JsonModelSerializer();
        }

        /// <summary>
        /// Calls the serializer's generic Serialize or Deserialize for a type known at run time
        /// </summary>
        private static object Call(IModelSerializer serializer, string method, Type type, params object[] arguments)
        {
            return typeof (IModelSerializer).GetMethod(method).MakeGenericMethod(type).Invoke(serializer, arguments);
        }
    }
}
