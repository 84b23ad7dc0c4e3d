/*
 * Declares the HTTP client wrappers that services are reached through. Most produce typed service
 * proxies via CreateService<T>; some add a Newtonsoft-serializer variant or one extra default
 * header, or expose the underlying HttpClient. IHcmClient also takes an auth token response string
 * for its request headers, IImageApimClient gives an HttpClient for a picture key, and
 * ITalentApiClient sends GraphQL queries and mutations returning T.
 */
using System.Net.Http;
using System.Threading.Tasks;
using GraphQL;

namespace DralaVan.Shared.ServiceClients
{
    public interface IHcmClient
    {
        void SetHttpRequestHeaders(string authTokenResponse);
        T CreateService<T>();
    }

    public interface IAuthenticatedHcmClient
    {
        T CreateService<T>();
    }

    public interface IAuthenticatedSecureClient
    {
        T CreateService<T>();
        HttpClient GetClientInstance();
    }

    public interface IAuthenticatedApimClient
    {
        T CreateService<T>();
        T CreateServiceWithDefaultHeaders<T>(string key, string value);
        T CreateService_NewtonsoftSerializer<T>();
        HttpClient GetHttpClient();
    }

    public interface IApimClient
    {
        T CreateService<T>();
    }

    public interface IMobileAuthHcmClient
    {
        T CreateService<T>();
        T CreateService_NewtonsoftSerializer<T>();
        HttpClient GetClientInstance();
    }

    public interface IImageApimClient
    {
        HttpClient GetImageHttpClient(string pictureKey);
    }

    public interface IRecognitionHcmClient
    {
        T CreateService<T>();
    }
    
    public interface ITalentApiClient
    {
        Task<T> SendQueryAsync<T>(GraphQLRequest request);
        Task<T> SendMutationAsync<T>(GraphQLRequest request);
    }
}
