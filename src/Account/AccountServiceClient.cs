/*
 * Calls the hub's Account endpoints (login, the two-step OAuth2 login, logoff, subscription lookup
 * and validation) in three calling styles over the same URLs. The Begin methods turn a timeout
 * into a cancellation token, start the matching Async method and wrap its task with
 * TaskExtensions.ToApm. The End methods cast the IAsyncResult back to that task and read its
 * Result. Subscription and Validate send a GET with the token in the query string, and the other
 * operations POST their request model. The transport comes from the inherited GetAsync, PostAsync,
 * GetSync and PostSync helpers, and every result is returned as an IDisposableResult.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using Elrolor.DataHub.Entities.Utils;
using Elrolor.DataHub.Client;
using Elrolor.DataHub.Services;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using TaskExtensions = Elrolor.DataHub.Client.TaskExtensions;
namespace Elrolor.DataHub.Services
{
	/// <summary>
	/// Each operation exists as a Begin/End pair, an Async method and a sync method, so a change to
	/// an endpoint's URL or to its response type has to be made in all three forms.
	/// </summary>
	public class AccountServiceClient : DataHubClient
	{		public AccountServiceClient(ClientConnectionSettings connectionSettings)
			: base(connectionSettings)
		{
		}

		#region Async API

		/// <summary>
		/// Login user
		/// </summary>
		
		public IAsyncResult BeginLogin(LoginRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			// A zero timeout means no cancellation at all. TimeSpan.FromSeconds(30) instead gives
			// a token that cancels after 30 seconds. A negative timeout other than
			// Timeout.InfiniteTimeSpan makes the CancellationTokenSource constructor throw here,
			// before any request starts.
			var cts = timeout.Ticks == 0
							? CancellationToken.None
							: new CancellationTokenSource(timeout).Token;
			// The async method runs up to its first await before ToApm is reached, so the request
			// is already in flight when Begin returns.
			var task = LoginAsync(model, cts);
			return TaskExtensions.ToApm(task, callback, state);
		}

		/// <summary>
		/// Login user
		/// </summary>
		
		public IDisposableResult<LoginResponse> EndLogin(IAsyncResult asyncResult)
		{
			try
			{
				// The cast holds only while ToApm hands back the task itself. Reading Result
				// blocks the caller until the task finishes if End is called early.
				return ((Task<IDisposableResult<LoginResponse>>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				// Result wraps failures in an AggregateException, and this unwraps it, so callers
				// catch the original exception type. For example, a timeout cancellation surfaces
				// as an OperationCanceledException.
				throw e.InnerException;
			}
		}



		/// <summary>
		/// OAuth2 login as mobile app 1st step
		/// </summary>
		
		public IAsyncResult BeginOAuth2Login1(OAuth2Login1Request model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			// Same timeout-to-token rule as BeginLogin. Step 1 has its own response type,
			// OAuth2Login1Response.
			var cts = timeout.Ticks == 0
							? CancellationToken.None
							: new CancellationTokenSource(timeout).Token;
			var task = OAuth2Login1Async(model, cts);
			return TaskExtensions.ToApm(task, callback, state);
		}

		/// <summary>
		/// OAuth2 login as mobile app 1st step
		/// </summary>
		
		public IDisposableResult<OAuth2Login1Response> EndOAuth2Login1(IAsyncResult asyncResult)
		{
			try
			{
				// The type parameter must match OAuth2Login1Async's return type, or the cast
				// throws an InvalidCastException.
				return ((Task<IDisposableResult<OAuth2Login1Response>>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				throw e.InnerException;
			}
		}



		/// <summary>
		/// OAuth2 login as mobile app 2nd step
		/// </summary>
		
		public IAsyncResult BeginOAuth2Login2(OAuth2Login2Request model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			// Step 2 resolves to the same LoginResponse as plain Login, so callers can treat both
			// login paths alike.
			var cts = timeout.Ticks == 0
							? CancellationToken.None
							: new CancellationTokenSource(timeout).Token;
			var task = OAuth2Login2Async(model, cts);
			return TaskExtensions.ToApm(task, callback, state);
		}

		/// <summary>
		/// OAuth2 login as mobile app 2nd step
		/// </summary>
		
		public IDisposableResult<LoginResponse> EndOAuth2Login2(IAsyncResult asyncResult)
		{
			try
			{
				// Casts to LoginResponse, not an OAuth2-specific type, matching OAuth2Login2Async.
				return ((Task<IDisposableResult<LoginResponse>>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				throw e.InnerException;
			}
		}



		/// <summary>
		/// Logout
		/// </summary>
		
		public IAsyncResult BeginLogoff(LogoffRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			// Logoff follows the same Begin pattern. The cancellation token only bounds this one
			// request.
			var cts = timeout.Ticks == 0
							? CancellationToken.None
							: new CancellationTokenSource(timeout).Token;
			var task = LogoffAsync(model, cts);
			return TaskExtensions.ToApm(task, callback, state);
		}

		/// <summary>
		/// Logout
		/// </summary>
		
		public IDisposableResult<LogoffResponse> EndLogoff(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<LogoffResponse>>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				throw e.InnerException;
			}
		}



		/// <summary>
		/// Get subscription
		/// </summary>
		
		public IAsyncResult BeginSubscription(SubscriptionRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			// Subscription goes through the GET-based SubscriptionAsync, but the APM wrapping is
			// identical to the POST operations.
			var cts = timeout.Ticks == 0
							? CancellationToken.None
							: new CancellationTokenSource(timeout).Token;
			var task = SubscriptionAsync(model, cts);
			return TaskExtensions.ToApm(task, callback, state);
		}

		/// <summary>
		/// Get subscription
		/// </summary>
		
		public IDisposableResult<SubscriptionResponse> EndSubscription(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<SubscriptionResponse>>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				throw e.InnerException;
			}
		}



		/// <summary>
		/// Validate user
		/// </summary>
		
		public IAsyncResult BeginValidate(ValidateRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			// Validate uses the same GET query-string path as Subscription.
			var cts = timeout.Ticks == 0
							? CancellationToken.None
							: new CancellationTokenSource(timeout).Token;
			var task = ValidateAsync(model, cts);
			return TaskExtensions.ToApm(task, callback, state);
		}

		/// <summary>
		/// Validate user
		/// </summary>
		
		public IDisposableResult<ValidateResponse> EndValidate(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<ValidateResponse>>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				throw e.InnerException;
			}
		}

		#endregion

		#region Async Task API

		/// <summary>
		/// Get subscription
		/// </summary>		
		public async Task<IDisposableResult<SubscriptionResponse>> SubscriptionAsync(SubscriptionRequest model, CancellationToken ct)
		{
			// Builds the relative URL by hand. A token "abc" gives
			// "Account/Subscription?token=abc&", and a null token gives just
			// "Account/Subscription?". The trailing "?" or "&" is always left in place.
			var queryString = new StringBuilder("Account/Subscription");
			queryString.Append("?");
			if (model.token != null)
			{
				queryString.Append("token");
				queryString.Append("=");
				// The token text comes from QueryStringConverter rather than being appended raw.
				queryString.Append(QueryStringConverter.ConvertObjectToString(model.token));
				queryString.Append("&");
			}
			// ConfigureAwait(false) keeps the continuation off any captured context. This matters
			// because the End methods block on Result, and resuming on a blocked context could
			// deadlock.
			return await this.GetAsync<SubscriptionResponse>(queryString.ToString(), ct).ConfigureAwait(false);
		}


		/// <summary>
		/// Validate user
		/// </summary>		
		public async Task<IDisposableResult<ValidateResponse>> ValidateAsync(ValidateRequest model, CancellationToken ct)
		{
			// Same query layout as SubscriptionAsync, so a token "abc" yields
			// "Account/Validate?token=abc&".
			var queryString = new StringBuilder("Account/Validate");
			queryString.Append("?");
			if (model.token != null)
			{
				queryString.Append("token");
				queryString.Append("=");
				queryString.Append(QueryStringConverter.ConvertObjectToString(model.token));
				queryString.Append("&");
			}
			return await this.GetAsync<ValidateResponse>(queryString.ToString(), ct).ConfigureAwait(false);
		}



		/// <summary>
		/// Login user
		/// </summary>		
		public async Task<IDisposableResult<LoginResponse>> LoginAsync(LoginRequest model, CancellationToken ct)
		{
			// The whole LoginRequest is sent as the POST body, and nothing goes into the URL.
			const string requestUrl = "Account/Login";
			return await this.PostAsync<LoginResponse, LoginRequest>(requestUrl, model, ct).ConfigureAwait(false);
		}


		/// <summary>
		/// OAuth2 login as mobile app 1st step
		/// </summary>		
		public async Task<IDisposableResult<OAuth2Login1Response>> OAuth2Login1Async(OAuth2Login1Request model, CancellationToken ct)
		{
			// Step 1 of the OAuth2 flow. Its OAuth2Login1Response is what the caller works with
			// before building the step 2 request.
			const string requestUrl = "Account/OAuth2/Login/1";
			return await this.PostAsync<OAuth2Login1Response, OAuth2Login1Request>(requestUrl, model, ct).ConfigureAwait(false);
		}


		/// <summary>
		/// OAuth2 login as mobile app 2nd step
		/// </summary>		
		public async Task<IDisposableResult<LoginResponse>> OAuth2Login2Async(OAuth2Login2Request model, CancellationToken ct)
		{
			// The step 2 URL differs from step 1 only in its last segment.
			const string requestUrl = "Account/OAuth2/Login/2";
			return await this.PostAsync<LoginResponse, OAuth2Login2Request>(requestUrl, model, ct).ConfigureAwait(false);
		}


		/// <summary>
		/// Logout
		/// </summary>		
		public async Task<IDisposableResult<LogoffResponse>> LogoffAsync(LogoffRequest model, CancellationToken ct)
		{
			// The LogoffRequest model travels in the POST body like the login calls.
			const string requestUrl = "Account/Logoff";
			return await this.PostAsync<LogoffResponse, LogoffRequest>(requestUrl, model, ct).ConfigureAwait(false);
		}

		#endregion

		#region Sync API

		/// <summary>
		/// Get subscription
		/// </summary>	
		public IDisposableResult<SubscriptionResponse> Subscription(SubscriptionRequest model, CancellationToken ct)
		{
			// Builds the same URL as SubscriptionAsync. The two must be kept identical.
			var queryString = new StringBuilder("Account/Subscription");
			queryString.Append("?");
			if (model.token != null)
			{
				queryString.Append("token");
				queryString.Append("=");
				queryString.Append(QueryStringConverter.ConvertObjectToString(model.token));
				queryString.Append("&");
			}
			// GetSync blocks the calling thread. The token lets a caller abandon the wait.
			return this.GetSync<SubscriptionResponse>(queryString.ToString(), ct);
		}


		/// <summary>
		/// Validate user
		/// </summary>	
		public IDisposableResult<ValidateResponse> Validate(ValidateRequest model, CancellationToken ct)
		{
			// Mirrors ValidateAsync's query string exactly.
			var queryString = new StringBuilder("Account/Validate");
			queryString.Append("?");
			if (model.token != null)
			{
				queryString.Append("token");
				queryString.Append("=");
				queryString.Append(QueryStringConverter.ConvertObjectToString(model.token));
				queryString.Append("&");
			}
			return this.GetSync<ValidateResponse>(queryString.ToString(), ct);
		}



		/// <summary>
		/// Login user
		/// </summary>	
		public IDisposableResult<LoginResponse> Login(LoginRequest model, CancellationToken ct)
		{
			const string requestUrl = "Account/Login";
			// PostSync blocks until the response arrives. The caller owns the returned
			// IDisposableResult.
			return this.PostSync<LoginResponse, LoginRequest>(requestUrl, model, ct);
		}


		/// <summary>
		/// OAuth2 login as mobile app 1st step
		/// </summary>	
		public IDisposableResult<OAuth2Login1Response> OAuth2Login1(OAuth2Login1Request model, CancellationToken ct)
		{
			const string requestUrl = "Account/OAuth2/Login/1";
			// Same step 1 URL as OAuth2Login1Async.
			return this.PostSync<OAuth2Login1Response, OAuth2Login1Request>(requestUrl, model, ct);
		}


		/// <summary>
		/// OAuth2 login as mobile app 2nd step
		/// </summary>	
		public IDisposableResult<LoginResponse> OAuth2Login2(OAuth2Login2Request model, CancellationToken ct)
		{
			const string requestUrl = "Account/OAuth2/Login/2";
			// Returns LoginResponse, like Login, for step 2.
			return this.PostSync<LoginResponse, OAuth2Login2Request>(requestUrl, model, ct);
		}


		/// <summary>
		/// Logout
		/// </summary>	
		public IDisposableResult<LogoffResponse> Logoff(LogoffRequest model, CancellationToken ct)
		{
			const string requestUrl = "Account/Logoff";
			// Blocking form of LogoffAsync against the same URL.
			return this.PostSync<LogoffResponse, LogoffRequest>(requestUrl, model, ct);
		}

		#endregion
	}
}
