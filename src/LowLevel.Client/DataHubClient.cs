/*
 * Each call builds an HTTP request against the settings' base address, sends it through one shared
 * HttpClient and wraps the response in an IDisposableResult. The message format in the settings
 * picks, at construction, the serializer for the headers, the POST body and the response body. A
 * successful response stays open inside the result until the caller disposes it. An error status
 * becomes a DataHubServiceException carrying the response text.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.Exceptions;
using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Client
{
    /// <summary>
    /// Базовый REST-клиент сервиса DataHub
    /// </summary>
    public abstract class DataHubClient
    {
        /// <summary>
        /// Shared by all instances, so request data is set only on each HttpRequestMessage.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();

        private readonly ClientConnectionSettings _connectionSettings;
        private readonly IModelSerializer _serializer;

        protected DataHubClient(ClientConnectionSettings connectionSettings)
        {
            _connectionSettings = connectionSettings;
            // The format is read once here, while BaseAddress and Token are read at each use. Json
            // and any value other than Protobuf or Xml give the JSON serializer.
            switch (connectionSettings.MessageFormat)
            {
                case ClientMessageFormat.Protobuf:
                    _serializer = new ProtobufModelSerializer();
                    break;
                case ClientMessageFormat.Xml:
                    _serializer = new XmlModelSerializer();
                    break;
                default:
                    _serializer = new JsonModelSerializer();
                    break;
            }
        }

        /// <summary>
        /// Токен сессии из параметров подключения
        /// </summary>
        protected string Token => _connectionSettings.Token;

        protected async Task<IDisposableResult<TResult>> GetAsync<TResult>(string url, CancellationToken ct)
        {
            var response = await HttpClient.SendAsync(CreateRequest(HttpMethod.Get, url), ct).ConfigureAwait(false);
            return ReadResult<TResult>(response, await response.Content.ReadAsStreamAsync(ct).ConfigureAwait(false));
        }

        protected IDisposableResult<TResult> GetSync<TResult>(string url, CancellationToken ct)
        {
            var response = HttpClient.Send(CreateRequest(HttpMethod.Get, url), ct);
            return ReadResult<TResult>(response, response.Content.ReadAsStream(ct));
        }

        protected async Task<IDisposableResult<TResult>> PostAsync<TResult, TModel>(string url, TModel model, CancellationToken ct)
        {
            var response = await HttpClient.SendAsync(CreatePostRequest(url, model), ct).ConfigureAwait(false);
            return ReadResult<TResult>(response, await response.Content.ReadAsStreamAsync(ct).ConfigureAwait(false));
        }

        protected IDisposableResult<TResult> PostSync<TResult, TModel>(string url, TModel model, CancellationToken ct)
        {
            var response = HttpClient.Send(CreatePostRequest(url, model), ct);
            return ReadResult<TResult>(response, response.Content.ReadAsStream(ct));
        }

        private HttpRequestMessage CreateRequest(HttpMethod method, string url)
        {
            // Uri resolves relative to the base: a base ending in /api/ plus Info/X gives
            // .../api/Info/X, but a base ending in /api gives .../Info/X, because the last segment
            // is replaced.
            var request = new HttpRequestMessage(method, new Uri(_connectionSettings.BaseAddress, url));
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(_serializer.SerializeContentType));
            return request;
        }

        private HttpRequestMessage CreatePostRequest<TModel>(string url, TModel model)
        {
            var request = CreateRequest(HttpMethod.Post, url);
            // The serializer may copy model values into request headers, which are added without
            // format validation.
            _serializer.SetHeader(model, (name, value) => request.Headers.TryAddWithoutValidation(name, value));
            var body = new MemoryStream();
            _serializer.Serialize(model, body);
            // The body is fully serialized into memory first, so the content goes out with a known
            // length.
            request.Content = new ByteArrayContent(body.ToArray());
            request.Content.Headers.ContentType = new MediaTypeHeaderValue(_serializer.SerializeContentType);
            return request;
        }

        private IDisposableResult<TResult> ReadResult<TResult>(HttpResponseMessage response, Stream stream)
        {
            // The body text is read before the response is disposed and becomes the exception
            // message alongside the status code.
            if (!response.IsSuccessStatusCode)
            {
                using (response)
                {
                    throw new DataHubServiceException(response.StatusCode, new StreamReader(stream).ReadToEnd());
                }
            }
            try
            {
                // File results skip the serializer: the whole body is copied into memory and the
                // file name comes from Content-Disposition with quotes trimmed. A missing header
                // leaves FileName or ContentType null.
                if (typeof (TResult) == typeof (FileResult))
                {
                    var content = new MemoryStream();
                    stream.CopyTo(content);
                    var file = new FileResult
                    {
                        FileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"'),
                        ContentType = response.Content.Headers.ContentType?.MediaType,
                        Content = content.ToArray()
                    };
                    return new DisposableResult<TResult>((TResult) (object) file, response);
                }
                return new DisposableResult<TResult>(_serializer.Deserialize<TResult>(stream), response);
            }
            catch
            {
                // No result will own the response on this path, so it is disposed here before
                // rethrowing.
                response.Dispose();
                throw;
            }
        }
    }
}
