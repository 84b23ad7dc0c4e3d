// Stand-in for the company's HTTP API (REST under BaseUrl/ApimUrl, GraphQL under TalentGraphQLUrl,
// sign-in). A request answers with the JSON file its data folder holds for its method and path
// (GraphQL: for its operation name); see README.md. Every request is recorded. It computes nothing else.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace ApiServer;

/// <summary>One request the server received.</summary>
public sealed record RecordedRequest(DateTime Time, string Method, string Path, string Query, string Body, string OperationName);

/// <summary>A running server: its base URL, the requests it received, Dispose stops it.</summary>
public sealed class RunningApiServer : IDisposable
{
    readonly WebApplication _app;
    readonly ConcurrentQueue<RecordedRequest> _requests;

    internal RunningApiServer(WebApplication app, string baseUrl, ConcurrentQueue<RecordedRequest> requests)
    {
        _app = app;
        BaseUrl = baseUrl;
        _requests = requests;
    }

    /// <summary>e.g. http://127.0.0.1:5080 (no trailing slash).</summary>
    public string BaseUrl { get; }

    /// <summary>Requests in the order received.</summary>
    public IReadOnlyList<RecordedRequest> Requests => _requests.ToArray();

    internal CancellationToken Stopping => _app.Lifetime.ApplicationStopping;

    public void ClearRequests() => _requests.Clear();

    public void Dispose()
    {
        _app.StopAsync().GetAwaiter().GetResult();
        ((IDisposable)_app).Dispose();
    }
}

public static class ApiServerHost
{
    public const int DefaultPort = 5080;

    /// <summary>The data folder shipped beside the assembly (copied from stubs/ApiServer/data).</summary>
    public static string DefaultDataFolder => Path.Combine(AppContext.BaseDirectory, "data");

    /// <summary>
    /// Starts the server on 127.0.0.1. port 0 takes a free port. dataFolders: searched in order, the
    /// first holding a file for the request wins (a test can lay its own folder over the default one);
    /// none given = the default data folder. logFile: each request appended as a JSON line (optional).
    /// </summary>
    public static RunningApiServer Start(int port = 0, string logFile = null, params string[] dataFolders)
    {
        if (dataFolders == null || dataFolders.Length == 0)
            dataFolders = new[] { DefaultDataFolder };
        var requests = new ConcurrentQueue<RecordedRequest>();
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        var app = builder.Build();
        var logLock = new object();

        app.Run(async context =>
        {
            var req = context.Request;
            if (req.Path == "/__requests")
            {
                // the run's record (GET), or cleared (DELETE); not itself recorded
                if (req.Method == "DELETE") requests.Clear();
                await context.Response.WriteAsJsonAsync(requests.ToArray());
                return;
            }
            string body;
            using (var reader = new StreamReader(req.Body))
                body = await reader.ReadToEndAsync();
            var path = req.Path.Value ?? "/";
            var query = req.QueryString.HasValue ? req.QueryString.Value.TrimStart('?') : "";
            var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            bool graphQl = req.Method == "POST" && segments.Length > 0
                && segments[^1].Equals("graphql", StringComparison.OrdinalIgnoreCase);
            bool isMutation = false;
            string operation = graphQl ? OperationName(body, out isMutation) : null;

            var record = new RecordedRequest(DateTime.UtcNow, req.Method, path, query, body, operation);
            requests.Enqueue(record);
            if (!string.IsNullOrEmpty(logFile))
                lock (logLock)
                    File.AppendAllText(logFile, JsonSerializer.Serialize(record) + Environment.NewLine);

            string file = null;
            foreach (var root in dataFolders)
            {
                file = graphQl
                    ? FindFile(Path.Combine(root, "graphql"), new[] { operation ?? "" }, "")
                    : FindFile(Path.Combine(root, req.Method), segments.Length == 0 ? new[] { "index" } : segments, query);
                if (file != null) break;
            }

            context.Response.ContentType = "application/json";
            if (file != null)
            {
                var statusFile = Path.ChangeExtension(file, ".status");
                if (File.Exists(statusFile))
                    context.Response.StatusCode = int.Parse(File.ReadAllText(statusFile).Trim());
                await context.Response.SendFileAsync(file);
            }
            else if (req.Method == "GET" || graphQl && !isMutation)
            {
                context.Response.StatusCode = 404;
                await context.Response.WriteAsync("{\"message\":\"no stand-in data for " + req.Method + " " + path + "\"}");
            }
            else
                await context.Response.WriteAsync("{}");
        });

        app.StartAsync().GetAwaiter().GetResult();
        var baseUrl = app.Urls.First().TrimEnd('/');
        return new RunningApiServer(app, baseUrl, requests);
    }

    // operationName from the body, else from "query Name" / "mutation Name" in the query text.
    static string OperationName(string body, out bool isMutation)
    {
        isMutation = false;
        try
        {
            using var doc = JsonDocument.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body);
            string name = null, text = null;
            if (doc.RootElement.ValueKind == JsonValueKind.Object)
                foreach (var p in doc.RootElement.EnumerateObject())
                {
                    if (p.Name.Equals("operationName", StringComparison.OrdinalIgnoreCase) && p.Value.ValueKind == JsonValueKind.String)
                        name = p.Value.GetString();
                    else if (p.Name.Equals("query", StringComparison.OrdinalIgnoreCase) && p.Value.ValueKind == JsonValueKind.String)
                        text = p.Value.GetString();
                }
            var m = Regex.Match(text ?? "", @"^\s*(query|mutation|subscription)\b\s*(\w*)");
            isMutation = m.Success && m.Groups[1].Value == "mutation";
            return string.IsNullOrEmpty(name) && m.Success && m.Groups[2].Length > 0 ? m.Groups[2].Value : name;
        }
        catch (JsonException)
        {
            return null;
        }
    }

    // data/<dir>/<seg1>/.../<last>.json; a folder or file named "_" matches any one segment;
    // "<last>@<query>.json" is preferred when it exists. Names compare without case.
    static string FindFile(string dir, string[] segments, string query)
    {
        dir = Child(dir, d => Directory.Exists(d));
        if (dir == null) return null;
        if (segments.Length == 1)
        {
            foreach (var name in new[] { segments[0], "_" })
            {
                var f = query.Length > 0 ? Child(Path.Combine(dir, name + "@" + query + ".json"), File.Exists) : null;
                f ??= Child(Path.Combine(dir, name + ".json"), File.Exists);
                if (f != null) return f;
            }
            return null;
        }
        foreach (var name in new[] { segments[0], "_" })
        {
            var f = FindFile(Path.Combine(dir, name), segments[1..], query);
            if (f != null) return f;
        }
        return null;
    }

    // The entry at path, matched exactly or else without case.
    static string Child(string path, Func<string, bool> exists)
    {
        if (exists(path)) return path;
        var parent = Path.GetDirectoryName(path);
        if (parent == null || !Directory.Exists(parent)) return null;
        var name = Path.GetFileName(path);
        return Directory.EnumerateFileSystemEntries(parent)
            .FirstOrDefault(e => string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase) && exists(e));
    }

    /// <summary>dotnet run --project stubs/ApiServer -- [--port 5080] [--data folder]... [--log file]
    /// (or APISERVER_PORT, APISERVER_DATA, APISERVER_LOG).</summary>
    public static void Main(string[] args)
    {
        int port = int.TryParse(Environment.GetEnvironmentVariable("APISERVER_PORT"), out var p) ? p : DefaultPort;
        var data = new List<string>();
        var envData = Environment.GetEnvironmentVariable("APISERVER_DATA");
        if (!string.IsNullOrEmpty(envData)) data.AddRange(envData.Split(Path.PathSeparator));
        string log = Environment.GetEnvironmentVariable("APISERVER_LOG");
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data.Add(Path.GetFullPath(args[i + 1])); break;
                case "--log": log = Path.GetFullPath(args[i + 1]); break;
            }
        }
        using var server = Start(port, log, data.ToArray());
        Console.WriteLine($"ApiServer listening on {server.BaseUrl}, data: {string.Join(", ", data.DefaultIfEmpty(DefaultDataFolder))}" + (log != null ? $", log: {log}" : ""));
        server.Stopping.WaitHandle.WaitOne(); // Ctrl+C / SIGTERM
    }
}
