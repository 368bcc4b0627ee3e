// Stand-in for the Dynamics 365 CE Web API, the global discovery service and Azure AD's token endpoint:
// command line that runs CrmServer on a loopback address until stdin closes or Ctrl+C.
//   dotnet run --project stubs/Crm -- --url http://127.0.0.1:5555/ --tenant contoso.onmicrosoft.com --app <clientId>=<secret> [--app ...]
using System.Runtime.InteropServices;

namespace LACCE.Stubs.Crm;

internal static class Program
{
    static int Main(string[] args)
    {
        string url = "http://127.0.0.1:5555/", tenant = "contoso.onmicrosoft.com";
        var apps = new Dictionary<string, string>();
        for (int i = 0; i < args.Length; i++)
        {
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException($"{args[i]} needs a value");
            try
            {
                switch (args[i])
                {
                    case "--url": url = Next(); break;
                    case "--tenant": tenant = Next(); break;
                    case "--app":
                        var app = Next();
                        var eq = app.IndexOf('=');
                        if (eq <= 0) throw new ArgumentException($"--app expects <clientId>=<secret>, got '{app}'");
                        apps[app.Substring(0, eq)] = app.Substring(eq + 1);
                        break;
                    default: throw new ArgumentException($"unknown argument '{args[i]}'");
                }
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: Crm [--url http://127.0.0.1:5555/] [--tenant contoso.onmicrosoft.com] [--app <clientId>=<secret>]...");
                return 2;
            }
        }
        // With no --app given, one fixed client id and secret are accepted, whereas Azure AD
        // issues tokens only to registered applications.
        if (apps.Count == 0) apps["11111111-1111-1111-1111-111111111111"] = "secret";

        // Plain http is required here, whereas the real Web API, discovery service and token
        // endpoints are served only over https.
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.Scheme != "http" || !uri.IsLoopback)
        {
            Console.Error.WriteLine($"Refusing '{url}': only http on a loopback address (127.x, localhost, [::1]) is served.");
            return 2;
        }

        using var server = new CrmServer(url, tenant, apps) { Log = line => Console.WriteLine(line) };
        server.Start();
        Console.WriteLine($"CRM stand-in serving {server.BaseAddress}");
        Console.WriteLine($"  authority:     {server.Authority}");
        Console.WriteLine($"  sign-in:       {server.Authority}/oauth2/authorize");
        Console.WriteLine($"  token (v1):    {server.Authority}/oauth2/token");
        Console.WriteLine($"  token (v2):    {server.Authority}/oauth2/v2.0/token");
        Console.WriteLine($"  discovery URL: {server.DiscoveryUrl}");
        Console.WriteLine($"  API URL:       {server.ApiUrl}");
        Console.WriteLine($"  version:       {server.Version}");
        Console.WriteLine($"  apps:          {string.Join(", ", apps.Keys)}");
        Console.WriteLine("Runs until stdin closes or Ctrl+C.");

        var done = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; done.Set(); };
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; done.Set(); });
        new Thread(() => { try { while (Console.In.ReadLine() != null) { } } catch { } done.Set(); }) { IsBackground = true }.Start();
        done.Wait();
        Console.WriteLine("Stopping.");
        return 0;
    }
}
