using System.Net;
using System.Net.Sockets;
using System.Text;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.Security;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities.Implementations;
using GraphQL;

namespace DralaVan.Tests.Shared;

/// <summary>
/// The service clients against a loopback server that records each request with its headers.
/// </summary>
public class ServiceClientsTests
{
    sealed class NullLogger : ILogger
    {
        public void ReportException(Exception e) { }
        public void ReportException(Exception e, Dictionary<string, string> data) { }
        public void ReportError(string message) { }
        public void TrackApiEvent(string eventName, Dictionary<string, string> data) { }
        public void LogToConsole(string eventName) { }
        public void TrackEvent(string eventName) { }
        public void TrackEvent(string eventName, Dictionary<string, string> data) { }
        public void LogUserInfo() { }
    }

    sealed record Seen(string Method, string Path, string Authorization, string ApimKey, string Body);

    /// <summary>Answers every request with the body that Answer gives for its path.</summary>
    sealed class RecordingServer : IDisposable
    {
        readonly HttpListener _listener = new();
        public readonly List<Seen> Requests = new();
        public Func<string, (int, string)> Answer = _ => (200, "{}");
        public string Url { get; }

        public RecordingServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            _ = Loop();
        }

        async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); } catch { return; }
                var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                lock (Requests)
                    Requests.Add(new Seen(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Headers["Authorization"], context.Request.Headers[ServiceClientBase.ApimKeyHeader], body));
                var (status, text) = Answer(context.Request.Url.AbsolutePath);
                var bytes = Encoding.UTF8.GetBytes(text);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    static (AppConfiguration, AppUtil, AccessCredentialsMaintainer) Session(string url)
    {
        var config = new AppConfiguration
        {
            BaseUrl = url, ApimUrl = url + "/apim", ApimKey = "apim-key", TalentGraphQLUrl = url + "/talent/graphql",
            InternalBaseUrl = url + "/internal", InternalApimKey = "internal-key"
        };
        var appUtil = new AppUtil();
        var maintainer = new AccessCredentialsMaintainer(appUtil, new HcmClient(config, appUtil, new NullLogger()), new NullLogger());
        return (config, appUtil, maintainer);
    }

    [Fact]
    public async Task AuthenticatedClients_SendSessionTokenAndApimKey_ToTheirBaseUrls()
    {
        using var server = new RecordingServer();
        var (config, appUtil, maintainer) = Session(server.Url);
        maintainer.UpdateStoredCredentials(new AccessCredentials { AccessToken = "token-1", Expires = DateTimeOffset.UtcNow.AddHours(1) });

        await new MobileAuthHcmClient(config, appUtil, new NullLogger(), maintainer).CreateService<ISSOByPartner>().GetSSOByPartner("litmos");
        await new AuthenticatedApimClient(config, appUtil, new NullLogger(), maintainer).CreateService<ISSOByPartner>().GetSSOByPartner("bswift");
        await new HcmClient(config, appUtil, new NullLogger()).CreateService<ISSOByPartner>().GetSSOByPartner("newton");
        appUtil.IsInternalUser = true;
        await new MobileAuthHcmClient(config, appUtil, new NullLogger(), maintainer).CreateService<ISSOByPartner>().GetSSOByPartner("skilljar");

        Assert.Collection(server.Requests,
            r => Assert.Equal(("/mobileinfrastructureservice/api/v3/GetSSOByPartner", "Bearer token-1", null), (r.Path, r.Authorization, r.ApimKey)),
            r => Assert.Equal(("/apim/mobileinfrastructureservice/api/v3/GetSSOByPartner", "Bearer token-1", "apim-key"), (r.Path, r.Authorization, r.ApimKey)),
            r => Assert.Null(r.Authorization),
            r => Assert.Equal("/internal/mobileinfrastructureservice/api/v3/GetSSOByPartner", r.Path));
    }

    [Fact]
    public async Task ExpiredToken_IsRefreshedWithTheRefreshTokenFirst_AndAFailedRefreshSendsNone()
    {
        using var server = new RecordingServer();
        server.Answer = path => path.EndsWith("RefreshToken")
            ? (200, "{\"access_token\":\"token-2\",\"refresh_token\":\"refresh-2\",\".expires\":\"2099-01-01T00:00:00Z\"}")
            : (200, "{}");
        var (config, appUtil, maintainer) = Session(server.Url);
        maintainer.UpdateStoredCredentials(new AccessCredentials { AccessToken = "old", RefreshToken = "refresh-1", Expires = DateTimeOffset.UtcNow.AddMinutes(-1) });

        await new AuthenticatedHcmClient(config, appUtil, new NullLogger(), maintainer).CreateService<ISSOByPartner>().GetSSOByPartner("x");

        Assert.Equal("/mobileinfrastructureservice/api/v2_2/RefreshToken", server.Requests[0].Path);
        Assert.Contains("refresh_token=refresh-1", server.Requests[0].Body);
        Assert.Equal("Bearer token-2", server.Requests[1].Authorization);
        Assert.Equal("refresh-2", appUtil.Credentials.RefreshToken);

        server.Answer = _ => (401, "{}");
        maintainer.UpdateStoredCredentials(new AccessCredentials { AccessToken = "old", RefreshToken = "refresh-3", Expires = DateTimeOffset.UtcNow.AddMinutes(-1) });
        await new AuthenticatedHcmClient(config, appUtil, new NullLogger(), maintainer).CreateService<ISSOByPartner>().GetSSOByPartner("x");
        Assert.Null(server.Requests[^1].Authorization);
    }

    [Fact]
    public async Task TalentGraphQL_ReturnsData_AndFailuresThrowAppNetworkError()
    {
        using var server = new RecordingServer();
        server.Answer = _ => (200, "{\"data\":{\"profiles\":{\"totalCount\":2,\"edges\":[]}}}");
        var (config, appUtil, maintainer) = Session(server.Url);
        var client = new TalentApiClient(config, appUtil, new NullLogger(), maintainer);

        var result = await client.SendQueryAsync<UserAndZallariaTeamProfiles>(new GraphQLRequest("query Search { profiles { totalCount } }", operationName: "Search"));
        Assert.Equal(2, result.Profiles.TotalCount);
        Assert.Contains("\"operationName\":\"Search\"", server.Requests[0].Body);

        server.Answer = _ => (200, "{\"errors\":[{\"message\":\"bad\"}]}");
        await Assert.ThrowsAsync<AppNetworkError>(() => client.SendQueryAsync<UserAndZallariaTeamProfiles>(new GraphQLRequest("query Search { x }")));

        server.Dispose();
        await Assert.ThrowsAsync<AppNetworkError>(() =>
            new MobileAuthHcmClient(config, appUtil, new NullLogger(), maintainer).CreateService<ISSOByPartner>().GetSSOByPartner("x"));
    }
}
