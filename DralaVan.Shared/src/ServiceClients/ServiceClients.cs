using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Security;
using DralaVan.Shared.Utilities;
using GraphQL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Refit;

namespace DralaVan.Shared.ServiceClients
{
    /// <summary>
    /// Builds the HttpClients and Refit services of one API: its base URL (the internal one for
    /// internal users), its APIM subscription key if any, the bearer token of the signed-in session
    /// if authenticated, and any extra default headers. A request that cannot reach the server
    /// throws AppNetworkError.
    /// </summary>
    public abstract class ServiceClientBase
    {
        public const string ApimKeyHeader = "Ocp-Apim-Subscription-Key";

        static readonly SocketsHttpHandler SharedHandler = new() { PooledConnectionLifetime = TimeSpan.FromMinutes(5) };

        protected readonly IAppConfiguration AppConfiguration;
        protected readonly IAppUtil AppUtil;
        protected readonly ILogger Logger;
        readonly IAccessCredentialsMaintainer _credentialsMaintainer;

        protected ServiceClientBase(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        {
            AppConfiguration = appConfiguration;
            AppUtil = appUtil;
            Logger = logger;
            _credentialsMaintainer = credentialsMaintainer;
        }

        protected bool IsInternal => AppUtil?.IsInternalUser == true;
        protected string HcmUrl => IsInternal ? AppConfiguration.InternalBaseUrl : AppConfiguration.BaseUrl;
        protected string ApimUrl => IsInternal ? AppConfiguration.InternalApimUrl : AppConfiguration.ApimUrl;
        protected string ApimKey => IsInternal ? AppConfiguration.InternalApimKey : AppConfiguration.ApimKey;
        protected string TalentGraphQLUrl => IsInternal ? AppConfiguration.InternalTalentGraphQLUrl : AppConfiguration.TalentGraphQLUrl;

        /// <summary>Base URL of this API.</summary>
        protected abstract string BaseUrl { get; }

        /// <summary>True when requests carry the session's bearer token.</summary>
        protected virtual bool Authenticated => true;

        /// <summary>The APIM key sent with each request, or null.</summary>
        protected virtual string SubscriptionKey => null;

        /// <summary>The bearer token of the signed-in session, refreshed first when it has expired.</summary>
        protected virtual async Task<string> GetAccessToken()
        {
            var credentials = _credentialsMaintainer?.FetchStoredAccessCredentialsAsync();
            if (credentials == null)
                return null;
            if (credentials.Expires != default && credentials.Expires <= DateTimeOffset.UtcNow && !string.IsNullOrEmpty(credentials.RefreshToken))
                return await _credentialsMaintainer.RefreshAccessTokenOnDemandAsync();
            return credentials.AccessToken;
        }

        protected HttpClient CreateHttpClient(string baseUrl = null, IDictionary<string, string> headers = null, string subscriptionKey = null)
        {
            var handler = new SessionHandler(this) { InnerHandler = SharedHandler };
            var client = new HttpClient(handler, disposeHandler: false);
            var url = baseUrl ?? BaseUrl;
            if (!string.IsNullOrEmpty(url))
                client.BaseAddress = new Uri(url);
            var key = subscriptionKey ?? SubscriptionKey;
            if (!string.IsNullOrEmpty(key))
                client.DefaultRequestHeaders.TryAddWithoutValidation(ApimKeyHeader, key);
            if (headers != null)
                foreach (var header in headers)
                    client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
            return client;
        }

        protected T CreateRefitService<T>(HttpClient client, bool newtonsoft = false)
        {
            var settings = newtonsoft
                ? new RefitSettings(new NewtonsoftJsonContentSerializer())
                : new RefitSettings();
            var service = RestService.For<T>(client, settings);
            return typeof(T).IsInterface && typeof(T).IsVisible ? NetworkErrorProxy<T>.Wrap(service) : service;
        }

        public T CreateService<T>() => CreateRefitService<T>(CreateHttpClient());

        public T CreateService_NewtonsoftSerializer<T>() => CreateRefitService<T>(CreateHttpClient(), newtonsoft: true);

        public T CreateServiceWithDefaultHeaders<T>(string key, string value) =>
            CreateRefitService<T>(CreateHttpClient(headers: new Dictionary<string, string> { { key, value } }));

        public HttpClient GetClientInstance() => CreateHttpClient();

        public HttpClient GetHttpClient() => CreateHttpClient();

        /// <summary>
        /// Adds the bearer token and turns a failed connection into AppNetworkError.
        /// </summary>
        sealed class SessionHandler(ServiceClientBase owner) : DelegatingHandler
        {
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (owner.Authenticated && request.Headers.Authorization == null)
                {
                    var token = await owner.GetAccessToken();
                    if (!string.IsNullOrEmpty(token))
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }

                try
                {
                    return await base.SendAsync(request, cancellationToken);
                }
                catch (HttpRequestException e)
                {
                    throw new AppNetworkError(owner.Logger, e.Message, e);
                }
            }
        }
    }

    /// <summary>
    /// Refit wraps whatever the HTTP pipeline throws in ApiRequestException; this proxy hands the
    /// AppNetworkError of a failed connection back to the caller as itself.
    /// </summary>
    public class NetworkErrorProxy<T> : DispatchProxy
    {
        static readonly MethodInfo UnwrapGeneric = typeof(NetworkErrorProxy<T>).GetMethod(nameof(UnwrapResult), BindingFlags.NonPublic | BindingFlags.Static);

        T _target;

        public static T Wrap(T target)
        {
            var proxy = Create<T, NetworkErrorProxy<T>>();
            ((NetworkErrorProxy<T>)(object)proxy)._target = target;
            return proxy;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            object result;
            try
            {
                result = targetMethod.Invoke(_target, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Throw(e.InnerException);
                throw;
            }

            var returnType = targetMethod.ReturnType;
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(Task<>))
                return UnwrapGeneric.MakeGenericMethod(returnType.GetGenericArguments()[0]).Invoke(null, new[] { result });
            if (returnType == typeof(Task))
                return Unwrap((Task)result);
            return result;
        }

        static async Task Unwrap(Task task)
        {
            try
            {
                await task;
            }
            catch (ApiRequestException e) when (e.InnerException is AppNetworkError networkError)
            {
                ExceptionDispatchInfo.Throw(networkError);
            }
        }

        static async Task<TResult> UnwrapResult<TResult>(Task<TResult> task)
        {
            try
            {
                return await task;
            }
            catch (ApiRequestException e) when (e.InnerException is AppNetworkError networkError)
            {
                ExceptionDispatchInfo.Throw(networkError);
                throw;
            }
        }
    }

    /// <summary>The HCM API before sign-in (sign-in, MFA, token refresh).</summary>
    public class HcmClient : ServiceClientBase, IHcmClient
    {
        string _authToken;

        public HcmClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger)
            : base(appConfiguration, appUtil, logger, null)
        {
        }

        protected override string BaseUrl => HcmUrl;

        protected override bool Authenticated => !string.IsNullOrEmpty(_authToken);

        protected override Task<string> GetAccessToken() => Task.FromResult(_authToken);

        /// <summary>
        /// Takes the bearer token from an auth token response (AccessCredentials JSON) for the
        /// services this client creates from now on.
        /// </summary>
        public void SetHttpRequestHeaders(string authTokenResponse)
        {
            _authToken = string.IsNullOrEmpty(authTokenResponse)
                ? null
                : JsonConvert.DeserializeObject<AccessCredentials>(authTokenResponse)?.AccessToken;
        }
    }

    /// <summary>The HCM API with the session's bearer token.</summary>
    public class AuthenticatedHcmClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), IAuthenticatedHcmClient
    {
        protected override string BaseUrl => HcmUrl;
    }

    /// <summary>The HCM API with the session's bearer token, for document downloads.</summary>
    public class AuthenticatedSecureClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), IAuthenticatedSecureClient
    {
        protected override string BaseUrl => HcmUrl;
    }

    /// <summary>The mobile HCM API with the session's bearer token.</summary>
    public class MobileAuthHcmClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), IMobileAuthHcmClient
    {
        protected override string BaseUrl => HcmUrl;
    }

    /// <summary>The HCM API with the session's bearer token, for recognition.</summary>
    public class RecognitionHcmClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), IRecognitionHcmClient
    {
        protected override string BaseUrl => HcmUrl;
    }

    /// <summary>The API gateway with its subscription key and the session's bearer token.</summary>
    public class AuthenticatedApimClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), IAuthenticatedApimClient
    {
        protected override string BaseUrl => ApimUrl;
        protected override string SubscriptionKey => ApimKey;
    }

    /// <summary>The API gateway with its subscription key, without a session.</summary>
    public class ApimClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger)
        : ServiceClientBase(appConfiguration, appUtil, logger, null), IApimClient
    {
        protected override string BaseUrl => ApimUrl;
        protected override string SubscriptionKey => ApimKey;
        protected override bool Authenticated => false;
    }

    /// <summary>The API gateway's image client: the given picture key and the session's bearer token.</summary>
    public class ImageApimClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), IImageApimClient
    {
        protected override string BaseUrl => ApimUrl;

        public HttpClient GetImageHttpClient(string pictureKey) => CreateHttpClient(subscriptionKey: pictureKey);
    }

    /// <summary>
    /// The talent GraphQL API: posts the request and returns its "data" as T. An answer with
    /// errors and no data, or a failed status, throws AppNetworkError.
    /// </summary>
    public class TalentApiClient(IAppConfiguration appConfiguration, IAppUtil appUtil, ILogger logger, IAccessCredentialsMaintainer credentialsMaintainer)
        : ServiceClientBase(appConfiguration, appUtil, logger, credentialsMaintainer), ITalentApiClient
    {
        protected override string BaseUrl => TalentGraphQLUrl;
        protected override string SubscriptionKey => ApimKey;

        // Variables go out camel-cased, as GraphQL names them; a name set with JsonProperty stays.
        static readonly JsonSerializerSettings VariablesSettings = new() { ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() } };

        public Task<T> SendQueryAsync<T>(GraphQLRequest request) => Send<T>(request);

        public Task<T> SendMutationAsync<T>(GraphQLRequest request) => Send<T>(request);

        async Task<T> Send<T>(GraphQLRequest request)
        {
            using var client = CreateHttpClient();
            var body = new StringContent(JsonConvert.SerializeObject(request, VariablesSettings), Encoding.UTF8, "application/json");
            using var response = await client.PostAsync(TalentGraphQLUrl, body);
            var text = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new AppNetworkError(Logger, $"GraphQL request failed with {(int)response.StatusCode}");

            var answer = JObject.Parse(text);
            var data = answer["data"];
            if (data == null || data.Type == JTokenType.Null)
                throw new AppNetworkError(Logger, answer["errors"]?.ToString() ?? "GraphQL answer without data");
            return data.ToObject<T>();
        }
    }
}
