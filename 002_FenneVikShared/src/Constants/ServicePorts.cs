namespace FenneVik.Shared.Constants;

/// <summary>
/// Default service ports for local development.
/// Each service listens on its own port, and the main web app proxies API requests.
/// </summary>
public static class ServicePorts
{
    /// <summary>API Gateway (YARP reverse proxy) — main entry point.</summary>
    public const int Gateway = 5000;

    /// <summary>Identity &amp; Authentication Service.</summary>
    public const int Identity = 5101;

    /// <summary>Accounts &amp; Profile Service.</summary>
    public const int Accounts = 5102;

    /// <summary>E-Commerce &amp; Inventory Service.</summary>
    public const int Ecommerce = 5103;

    /// <summary>Game Server Management Service.</summary>
    public const int GameServer = 5104;

    /// <summary>Dashboard &amp; Analytics Service.</summary>
    public const int Dashboard = 5105;

    /// <summary>Payment &amp; Billing Service.</summary>
    public const int Payment = 5106;

    /// <summary>Inventory Service (SSO Process Leasing).</summary>
    public const int Inventory = 5107;

    /// <summary>Social Service (Friends, Presence, Activity, Organizations).</summary>
    public const int Social = 5108;

    /// <summary>Chat Service (Channels, Messages, Real-Time Communication).</summary>
    public const int Chat = 5109;

    /// <summary>Trading Service (Items, Gold, Marketplace).</summary>
    public const int Trading = 5110;

    /// <summary>Main Web Application (Blazor UI).</summary>
    public const int BlazorWeb = 5200;
}
