// Stand-in for the Dynamics 365 CE Web API, the global discovery service and Azure AD's sign-in and token endpoints:
// one tenant, one CRM instance (this server) and the app registrations given at start, served on a loopback address.
// Tokens are really issued and checked; imported solutions are really unzipped and their manifest read.
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;

namespace LACCE.Stubs.Crm;

public class ImportedSolution
{
    public string UniqueName;
    public string Version;
    public bool Managed;
    public byte[] Package;
    public DateTime ImportedOn;
}

public class CrmServer : IDisposable
{
    const int TokenLifetimeSeconds = 3599;
    static readonly JsonSerializerOptions JsonOptions = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly Regex DataPath = new(@"^api/data/(v\d+(?:\.\d+)*)(?:/(.*))?$", RegexOptions.IgnoreCase);

    readonly Dictionary<string, string> apps;
    readonly ConcurrentDictionary<string, (string ClientId, DateTime Expires)> tokens = new();
    readonly List<ImportedSolution> solutions = new();
    readonly HttpListener listener = new();
    readonly string instanceName;
    readonly DateTime created = DateTime.UtcNow;
    Task loop;
    volatile bool stopping;

    public CrmServer(string baseAddress, string tenant, IDictionary<string, string> appRegistrations,
        string version = "9.2.24101.00000", string instanceName = "contoso")
    {
        if (string.IsNullOrWhiteSpace(baseAddress)) throw new ArgumentException("base address required", nameof(baseAddress));
        if (string.IsNullOrWhiteSpace(tenant)) throw new ArgumentException("tenant required", nameof(tenant));
        BaseAddress = baseAddress.TrimEnd('/') + "/";
        Tenant = tenant;
        apps = new Dictionary<string, string>(appRegistrations ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
        Version = version;
        this.instanceName = instanceName;
    }

    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        try { return ((IPEndPoint)l.LocalEndpoint).Port; } finally { l.Stop(); }
    }

    public static CrmServer StartOnFreePort(string tenant, IDictionary<string, string> apps)
    {
        for (int attempt = 0; ; attempt++)
        {
            var server = new CrmServer($"http://127.0.0.1:{FreePort()}/", tenant, apps);
            try { server.Start(); return server; }
            catch (HttpListenerException) when (attempt < 5) { server.Dispose(); }
        }
    }

    public string BaseAddress { get; }
    public string Tenant { get; }
    public string Authority => BaseAddress + Tenant;
    public string DiscoveryUrl => BaseAddress + "api/discovery/v1.0/Instances";
    public string ApiUrl => BaseAddress + "api/data/v9.2/";
    public string Version { get; }
    /// <summary>Receives one line per request and per imported solution (null = silent).</summary>
    public Action<string> Log { get; set; }

    public IReadOnlyList<ImportedSolution> ImportedSolutions
    {
        get { lock (solutions) return solutions.ToList().AsReadOnly(); }
    }

    string Root => BaseAddress.TrimEnd('/');
    Guid InstanceId => StableGuid("instance:" + instanceName);
    Guid TenantId => StableGuid("tenant:" + Tenant);
    Guid EnvironmentId => StableGuid("environment:" + instanceName);

    static Guid StableGuid(string s) => new(MD5.HashData(Encoding.UTF8.GetBytes(s.ToLowerInvariant())));

    public void Start()
    {
        listener.Prefixes.Add(BaseAddress);
        listener.Start();
        loop = Task.Run(AcceptLoop);
    }

    public void Dispose()
    {
        if (stopping) return;
        stopping = true;
        try { if (listener.IsListening) listener.Stop(); } catch { }
        try { listener.Close(); } catch { }
        try { loop?.Wait(TimeSpan.FromSeconds(5)); } catch { }
        GC.SuppressFinalize(this);
    }

    async Task AcceptLoop()
    {
        while (!stopping)
        {
            HttpListenerContext ctx;
            try { ctx = await listener.GetContextAsync().ConfigureAwait(false); }
            catch when (stopping || !listener.IsListening) { return; }
            catch { continue; }
            _ = Task.Run(() => Handle(ctx));
        }
    }

    // Logs the request that this thread answers, once, before its answer is sent.
    [ThreadStatic] static Action<int> logAnswer;

    static void LogAnswer(int status)
    {
        var log = logAnswer;
        logAnswer = null;
        log?.Invoke(status);
    }

    void Handle(HttpListenerContext ctx)
    {
        var req = ctx.Request;
        string path = "";
        int status;
        logAnswer = s => Log?.Invoke($"{req.HttpMethod} /{path} {s}");
        try
        {
            path = RelativePath(req.Url);
            status = Route(ctx, path);
        }
        catch (Exception e)
        {
            status = TryWrite(ctx.Response, 500, new { error = new { code = "0x80040216", message = "Unexpected error: " + e.Message } });
        }
        LogAnswer(status);
        try { ctx.Response.Close(); } catch { }
    }

    string RelativePath(Uri url)
    {
        var basePath = new Uri(BaseAddress).AbsolutePath;
        var p = Uri.UnescapeDataString(url.AbsolutePath);
        if (p.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)) p = p.Substring(basePath.Length);
        return p.Trim('/');
    }

    int Route(HttpListenerContext ctx, string path)
    {
        var method = ctx.Request.HttpMethod.ToUpperInvariant();
        var res = ctx.Response;
        var segs = path.Split('/');

        // Azure AD token endpoint: {tenant}/oauth2/token (v1) or {tenant}/oauth2/v2.0/token (v2); sign-in: {tenant}/oauth2/authorize
        var rest = segs.Length > 1 ? string.Join('/', segs.Skip(1)).ToLowerInvariant() : "";
        var signIn = rest == "oauth2/authorize";
        if (signIn || rest is "oauth2/token" or "oauth2/v2.0/token")
        {
            if (method != (signIn ? "GET" : "POST")) return Write(res, 405, new { error = "invalid_request", error_description = $"The endpoint only accepts {(signIn ? "GET" : "POST")}." });
            if (!string.Equals(segs[0], Tenant, StringComparison.OrdinalIgnoreCase))
                return Write(res, 400, new { error = "invalid_tenant", error_description = $"Tenant '{segs[0]}' not found." });
            return signIn ? Authorize(ctx) : Token(ctx);
        }

        var lower = path.ToLowerInvariant();
        if (lower is "api/discovery/v1.0/instances" or "api/discovery/v2.0/instances")
        {
            if (method != "GET") return NotFound(res, path);
            if (!Authorised(ctx.Request)) return Unauthorised(res);
            return Write(res, 200, new Dictionary<string, object> { ["value"] = new[] { DiscoveryEntry() } });
        }

        var m = DataPath.Match(path);
        if (m.Success)
        {
            if (!Authorised(ctx.Request)) return Unauthorised(res);
            var apiVersion = m.Groups[1].Value;
            var op = m.Groups[2].Value.ToLowerInvariant();
            var context = $"{BaseAddress}api/data/{apiVersion}/$metadata#";
            if (method == "GET" && op is "retrieveversion" or "retrieveversion()")
                return Write(res, 200, new Dictionary<string, object>
                {
                    ["@odata.context"] = context + "Microsoft.Dynamics.CRM.RetrieveVersionResponse",
                    ["Version"] = Version,
                });
            if (method == "POST" && op == "importsolution") return ImportSolution(ctx);
            // Only solutions imported into this stub are listed, and query options such as $select
            // or $filter are ignored. Dynamics lists every installed solution and applies the
            // query.
            if (method == "GET" && op == "solutions")
                return Write(res, 200, new Dictionary<string, object>
                {
                    ["@odata.context"] = context + "solutions(uniquename,version,ismanaged)",
                    ["value"] = ImportedSolutions.Select(s => new { uniquename = s.UniqueName, version = s.Version, ismanaged = s.Managed }).ToArray(),
                });
            return Write(res, 404, new { error = new { code = "0x8006088a", message = $"Resource not found for the segment '{m.Groups[2].Value}'." } });
        }
        return NotFound(res, path);
    }

    // The user's sign-in in the browser (implicit grant): the user is taken as signed in to the tenant, and is sent
    // back to the reply address with the token in its fragment.
    int Authorize(HttpListenerContext ctx)
    {
        var query = ctx.Request.QueryString;
        string clientId = query["client_id"] ?? "", replyUrl = query["redirect_uri"];
        if (query["response_type"] != "token" || string.IsNullOrEmpty(replyUrl))
            return Write(ctx.Response, 400, new { error = "invalid_request", error_description = "Only response_type=token with a redirect_uri is supported." });
        // No user sign-in happens and the redirect_uri is not checked against the app's registered
        // reply addresses. Azure AD rejects reply addresses that are not registered.
        if (!apps.ContainsKey(clientId))
            return Write(ctx.Response, 400, new { error = "unauthorized_client", error_description = $"Application '{clientId}' was not found in tenant '{Tenant}'." });
        ctx.Response.StatusCode = 302;
        ctx.Response.RedirectLocation = $"{replyUrl}#access_token={Issue(clientId)}&token_type=Bearer&expires_in={TokenLifetimeSeconds}";
        return 302;
    }

    string Issue(string clientId)
    {
        // These tokens are random strings kept in memory, with no claims or signature. Azure AD
        // issues signed JWT access tokens.
        var token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        tokens[token] = (clientId, DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds));
        return token;
    }

    int Token(HttpListenerContext ctx)
    {
        var form = HttpUtility.ParseQueryString(ReadBody(ctx.Request));
        string grant = form["grant_type"], clientId = form["client_id"] ?? "";
        // This stub accepts only the client_credentials grant. Azure AD also takes grants such as
        // authorization_code and refresh_token.
        if (grant != "client_credentials")
            return Write(ctx.Response, 400, new { error = "unsupported_grant_type", error_description = $"Grant type '{grant}' is not supported." });
        if (!apps.TryGetValue(clientId, out var secret))
            return Write(ctx.Response, 401, new { error = "invalid_client", error_description = $"Application '{clientId}' was not found in tenant '{Tenant}'." });
        if (form["client_secret"] != secret)
            return Write(ctx.Response, 401, new { error = "invalid_client", error_description = "Invalid client secret provided." });

        // The resource or scope is only echoed back and does not limit the token. Azure AD issues
        // a token for the requested resource only.
        var resource = form["resource"];
        if (resource == null && form["scope"] is string scope)
            resource = scope.Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() is string s && s.EndsWith("/.default", StringComparison.OrdinalIgnoreCase)
                ? s.Substring(0, s.Length - "/.default".Length) : scope;
        return Write(ctx.Response, 200, new { token_type = "Bearer", expires_in = TokenLifetimeSeconds, access_token = Issue(clientId), resource = resource ?? "" });
    }

    /// <summary>
    /// Any unexpired token from any registered app passes, for every Web API and discovery call.
    /// Dynamics also checks the token's audience and the caller's security roles.
    /// </summary>
    bool Authorised(HttpListenerRequest req)
    {
        var header = req.Headers["Authorization"];
        if (header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return false;
        var token = header.Substring(7).Trim();
        if (!tokens.TryGetValue(token, out var t)) return false;
        if (t.Expires > DateTime.UtcNow) return true;
        tokens.TryRemove(token, out _);
        return false;
    }

    int Unauthorised(HttpListenerResponse res)
    {
        res.Headers["WWW-Authenticate"] = "Bearer";
        return Write(res, 401, new { error = new { code = "401", message = "The request needs a valid bearer token issued by " + Authority + "." } });
    }

    /// <summary>
    /// Region, Purpose and IsUserSysAdmin are fixed here rather than taken from an environment or
    /// the signed-in user.
    /// </summary>
    Dictionary<string, object> DiscoveryEntry() => new()
    {
        ["Id"] = InstanceId,
        ["UniqueName"] = instanceName,
        ["UrlName"] = instanceName,
        ["FriendlyName"] = (instanceName.Length > 0 ? char.ToUpperInvariant(instanceName[0]) + instanceName.Substring(1) : "") + " CRM",
        ["State"] = 0,
        ["Version"] = Version,
        ["Url"] = Root,
        ["ApiUrl"] = Root,
        ["LastUpdated"] = created.ToString("yyyy-MM-ddTHH:mm:ssZ"),
        ["Region"] = "EUR",
        ["Purpose"] = "",
        ["TenantId"] = TenantId,
        ["EnvironmentId"] = EnvironmentId,
        ["IsUserSysAdmin"] = true,
    };

    /// <summary>
    /// Only the manifest is read; the components in customizations.xml are never applied. A
    /// solution with the same unique name just replaces the earlier record, whereas Dynamics
    /// imports the solution's components.
    /// </summary>
    int ImportSolution(HttpListenerContext ctx)
    {
        var (solution, why) = ReadSolution(ReadBody(ctx.Request));
        if (solution == null)
            return Write(ctx.Response, 400, new { error = new { code = "0x8004800d", message = why } });
        lock (solutions)
        {
            solutions.RemoveAll(s => string.Equals(s.UniqueName, solution.UniqueName, StringComparison.OrdinalIgnoreCase));
            solutions.Add(solution);
        }
        Log?.Invoke($"Imported solution {solution.UniqueName} ({(solution.Managed ? "managed" : "unmanaged")})");
        ctx.Response.StatusCode = 204;
        return 204;
    }

    static (ImportedSolution, string) ReadSolution(string body)
    {
        string file;
        try
        {
            using var doc = JsonDocument.Parse(body);
            if (doc.RootElement.ValueKind != JsonValueKind.Object) return (null, "The request body must be a JSON object.");
            if (!doc.RootElement.TryGetProperty("CustomizationFile", out var cf) || cf.ValueKind != JsonValueKind.String || cf.GetString().Length == 0)
                return (null, "CustomizationFile is missing.");
            file = cf.GetString();
        }
        catch (JsonException e) { return (null, "The request body is not valid JSON: " + e.Message); }

        byte[] package;
        try { package = Convert.FromBase64String(file); }
        catch (FormatException) { return (null, "CustomizationFile is not valid base64."); }

        try
        {
            using var zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read);
            var manifestEntry = zip.Entries.FirstOrDefault(e => e.FullName.Equals("solution.xml", StringComparison.OrdinalIgnoreCase));
            if (manifestEntry == null) return (null, "The import file is invalid: solution.xml is missing from the package.");
            if (!zip.Entries.Any(e => e.FullName.Equals("customizations.xml", StringComparison.OrdinalIgnoreCase)))
                return (null, "The import file is invalid: customizations.xml is missing from the package.");
            XDocument xml;
            using (var s = manifestEntry.Open()) xml = XDocument.Load(s);
            var manifest = xml.Root?.Name.LocalName == "ImportExportXml" ? xml.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "SolutionManifest") : null;
            string Child(string name) => manifest?.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value.Trim();
            var uniqueName = Child("UniqueName");
            if (string.IsNullOrEmpty(uniqueName))
                return (null, "The import file is invalid: solution.xml has no ImportExportXml/SolutionManifest/UniqueName.");
            return (new ImportedSolution
            {
                UniqueName = uniqueName,
                Version = Child("Version") ?? "",
                Managed = Child("Managed") == "1",
                Package = package,
                ImportedOn = DateTime.UtcNow,
            }, null);
        }
        catch (InvalidDataException e) { return (null, "CustomizationFile is not a valid zip file: " + e.Message); }
        catch (System.Xml.XmlException e) { return (null, "solution.xml is not valid XML: " + e.Message); }
    }

    static string ReadBody(HttpListenerRequest req)
    {
        using var reader = new StreamReader(req.InputStream, req.ContentEncoding ?? Encoding.UTF8);
        return reader.ReadToEnd();
    }

    static int NotFound(HttpListenerResponse res, string path) =>
        Write(res, 404, new { error = new { code = "404", message = $"No resource at '/{path}'." } });

    static int TryWrite(HttpListenerResponse res, int status, object body)
    {
        try { return Write(res, status, body); } catch { return status; }
    }

    static int Write(HttpListenerResponse res, int status, object body)
    {
        var bytes = JsonSerializer.SerializeToUtf8Bytes(body, JsonOptions);
        res.StatusCode = status;
        res.ContentType = "application/json; charset=utf-8";
        res.ContentLength64 = bytes.Length;
        LogAnswer(status);
        res.OutputStream.Write(bytes, 0, bytes.Length);
        return status;
    }
}
