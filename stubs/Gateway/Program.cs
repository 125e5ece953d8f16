// Stand-in for the FenneVik API gateway (the game's backend, not rebuilt here).
// Starts it on 127.0.0.1:5000 (ServicePorts.Gateway), or on --urls URL / FENNEVIK_GATEWAY_URL.
using FenneVik.Gateway;
using FenneVik.Shared.Constants;

var url = Environment.GetEnvironmentVariable("FENNEVIK_GATEWAY_URL");
var at = Array.IndexOf(args, "--urls");
if (at >= 0 && at + 1 < args.Length) url = args[at + 1];

var app = GatewayHost.Build(string.IsNullOrWhiteSpace(url) ? $"http://127.0.0.1:{ServicePorts.Gateway}" : url);
app.Run();
