// Stands in for the WebView2 side of MAUI's BlazorWebView (Microsoft.AspNetCore.Components.WebView.Maui,
// not served here): a WebViewManager of the served Microsoft.AspNetCore.Components.WebView that answers
// HTTP on 127.0.0.1 (Kestrel) and carries Blazor's IPC messages over a WebSocket, one page at a time.
using System.Net.WebSockets;
using System.Text;
using System.Threading.Channels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Microsoft.AspNetCore.Components.WebView.Maui;

internal sealed class LoopbackWebViewManager : WebViewManager
{
    private const string SocketPath = "/__bwv_socket";
    private const string NavigatePrefix = "__bwv_navigate:";

    // Added to the host page ahead of blazor.webview.js: window.external over the WebSocket.
    private const string BridgeScript = """
        <script>
        (function () {
            var socket = new WebSocket('ws://' + location.host + '/__bwv_socket');
            var pending = [], listeners = [];
            socket.onopen = function () { pending.forEach(function (m) { socket.send(m); }); pending = null; };
            socket.onmessage = function (e) {
                if (e.data.indexOf('__bwv_navigate:') === 0) { location.href = e.data.substring(15); return; }
                listeners.forEach(function (l) { l(e.data); });
            };
            window.external = {
                sendMessage: function (m) { if (pending) pending.push(m); else socket.send(m); },
                receiveMessage: function (l) { listeners.push(l); }
            };
        })();
        </script>
        """;

    private readonly Uri _appBaseUri;
    private WebApplication? _server;
    private PageConnection? _page;

    public LoopbackWebViewManager(IServiceProvider services, Uri appBaseUri, string contentRoot, string hostPage)
        : base(services, Dispatcher.CreateDefault(), appBaseUri,
            new CompositeFileProvider(new PhysicalFileProvider(contentRoot),
                new EmbeddedFileProvider(typeof(LoopbackWebViewManager).Assembly, "bwv")),
            new JSComponentConfigurationStore(), hostPage)
    {
        _appBaseUri = appBaseUri;
    }

    public async Task StartServerAsync()
    {
        // The real MAUI BlazorWebView runs no HTTP server and answers the WebView2 control's
        // requests in-process. This stub instead listens through Kestrel on the scheme, host and
        // port of the base URI.
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.UseUrls(_appBaseUri.GetLeftPart(UriPartial.Authority));
        // The host program owns Ctrl+C and SIGTERM, not this server.
        builder.Services.AddSingleton<IHostLifetime, CallerOwnedLifetime>();
        _server = builder.Build();
        _server.UseWebSockets();
        _server.Run(HandleAsync);
        await _server.StartAsync();
    }

    private async Task HandleAsync(HttpContext context)
    {
        if (context.Request.Path == SocketPath && context.WebSockets.IsWebSocketRequest)
        {
            await RunPageAsync(context);
            return;
        }

        // Deep links (a path with no file extension, e.g. /login) answer with the host page. The query
        // string is left off: the files are looked up by path alone (e.g. fonts/x.woff2?hash).
        var path = context.Request.Path.Value!.TrimStart('/');
        var uri = _appBaseUri + path;
        if (!TryGetResponseContent(uri, !Path.HasExtension(path), out var status, out _, out var content, out var headers))
        {
            context.Response.StatusCode = 404;
            return;
        }

        context.Response.StatusCode = status;
        foreach (var header in headers)
            if (!header.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                context.Response.Headers[header.Key] = header.Value;

        using (content)
        {
            if (context.Response.ContentType?.StartsWith("text/html") == true)
            {
                var html = await new StreamReader(content).ReadToEndAsync();
                var head = html.IndexOf("<head>", StringComparison.OrdinalIgnoreCase);
                // A real WebView2 host defines window.external through a script that the control
                // runs on each document it creates. Here the bridge is spliced into the served
                // HTML instead, so only responses whose content type starts with text/html get it.
                html = head < 0 ? BridgeScript + html : html.Insert(head + "<head>".Length, BridgeScript);
                await context.Response.WriteAsync(html);
            }
            else
            {
                await content.CopyToAsync(context.Response.Body);
            }
        }
    }

    // A newly loaded page replaces the previous one; its attach message makes the manager render anew.
    private async Task RunPageAsync(HttpContext context)
    {
        using var socket = await context.WebSockets.AcceptWebSocketAsync();
        var page = new PageConnection(socket);
        Interlocked.Exchange(ref _page, page)?.Close();
        using var stop = CancellationTokenSource.CreateLinkedTokenSource(
            context.RequestAborted, _server!.Lifetime.ApplicationStopping);
        await page.RunAsync(message =>
        {
            if (_page == page)
                _ = Dispatcher.InvokeAsync(() => MessageReceived(_appBaseUri, message));
        }, stop.Token);
        Interlocked.CompareExchange(ref _page, null, page);
    }

    protected override void SendMessage(string message) => _page?.Send(message);

    /// <summary>
    /// WebView2's manager navigates the control directly. Here navigation is a text message that
    /// the bridge script turns into a location.href change, and the message is dropped when no page
    /// is connected.
    /// </summary>
    protected override void NavigateCore(Uri absoluteUri) => _page?.Send(NavigatePrefix + absoluteUri);

    protected override async ValueTask DisposeAsyncCore()
    {
        _page?.Close();
        if (_server is not null)
        {
            using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(2));
            await _server.StopAsync(timeout.Token);
            await _server.DisposeAsync();
        }
        await base.DisposeAsyncCore();
    }

    private sealed class CallerOwnedLifetime : IHostLifetime
    {
        public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    }

    private sealed class PageConnection(WebSocket socket)
    {
        private readonly Channel<string> _outgoing = Channel.CreateUnbounded<string>();

        public void Send(string message) => _outgoing.Writer.TryWrite(message);

        public void Close() => _outgoing.Writer.TryComplete();

        public async Task RunAsync(Action<string> received, CancellationToken stop)
        {
            var sending = SendAllAsync();
            var buffer = new byte[16 * 1024];
            var message = new MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    var result = await socket.ReceiveAsync(buffer, stop);
                    if (result.MessageType == WebSocketMessageType.Close)
                        break;
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        received(Encoding.UTF8.GetString(message.GetBuffer(), 0, (int)message.Length));
                        message.SetLength(0);
                    }
                }
            }
            catch (Exception e) when (e is OperationCanceledException or WebSocketException)
            {
            }
            Close();
            await sending;
        }

        private async Task SendAllAsync()
        {
            try
            {
                await foreach (var message in _outgoing.Reader.ReadAllAsync())
                    await socket.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, default);
                if (socket.State == WebSocketState.Open)
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "page replaced", default);
            }
            catch (WebSocketException)
            {
            }
        }
    }
}
