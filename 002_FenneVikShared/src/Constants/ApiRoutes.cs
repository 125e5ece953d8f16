/*
 * Holds HTTP paths as compile-time string constants, one nested static class per service area,
 * with no runtime state and no calls to make in any order. Most paths are absolute and start with
 * /api, while the Admin group holds relative paths. A path with a brace token such as {id} is a
 * template that the caller fills in before sending; Catalog.ById uses a numeric {0} slot instead.
 * Because every member is const, each assembly that references one copies its text at build time,
 * so an edit here reaches other projects only after they are rebuilt.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.Constants;

/// <summary>
/// API route constants for all Caldenex services.
/// </summary>
public static class ApiRoutes
{
    /// <summary>Base API gateway path.</summary>
    public const string GatewayBase = "/api";

    /// <summary>Lambda API base URL (production).</summary>
    public const string LambdaApiBase = "https://lambda-api.example/stage_1/";

    /// <summary>
    /// Paths under /api/auth for sign-in, token and confirmation calls. Each one is written out in
    /// full rather than built from Base, so editing Base alone moves none of them; the same holds
    /// for every group except Economy.
    /// </summary>
    public static class Auth
    {
        public const string Base = "/api/auth";
        public const string Login = "/api/auth/login";
        public const string Register = "/api/auth/register";
        public const string Refresh = "/api/auth/refresh";
        public const string Me = "/api/auth/me";
        public const string Logout = "/api/auth/logout";
        public const string Confirm = "/api/auth/confirm";
        public const string ResendCode = "/api/auth/resend-code";

        // ── Password & MFA ─────────────────────────────────────────────
        public const string ForgotPassword = "/api/auth/forgot-password";
        public const string ConfirmForgotPassword = "/api/auth/confirm-forgot-password";
        public const string ChangePassword = "/api/auth/change-password";
        public const string MfaChallenge = "/api/auth/mfa-challenge";

        // ── Registration & Access Keys ────────────────────────────────
        public const string RegistrationKeys = "/api/auth/registration-keys";
        public const string RegistrationKeyConfig = "/api/auth/registration-keys/config";
        public const string GenerateKeys = "/api/auth/registration-keys/generate";
        /// <summary>
        /// {keyId} is a literal token, not a format item, so fill it with Replace:
        /// RevokeKey.Replace("{keyId}", "k7") gives /api/auth/registration-keys/k7/revoke. Passing
        /// this string to string.Format throws FormatException, because {keyId} is not a numbered
        /// slot.
        /// </summary>
        public const string RevokeKey = "/api/auth/registration-keys/{keyId}/revoke";
        /// <summary>
        /// As a template, the {keyId} slot here also fits the literal segments config and generate
        /// used by RegistrationKeyConfig and GenerateKeys. A matcher built from these templates
        /// must prefer those literals over the slot.
        /// </summary>
        public const string DeleteKey = "/api/auth/registration-keys/{keyId}";
    }

    /// <summary>
    /// Every path here begins with Base, /api/auth/security, so all security routes sit inside the
    /// Auth prefix.
    /// </summary>
    public static class Security
    {
        public const string Base = "/api/auth/security";

        // MFA management
        public const string MfaStatus = "/api/auth/security/mfa/status";
        public const string MfaSetup = "/api/auth/security/mfa/setup";
        public const string MfaVerify = "/api/auth/security/mfa/verify";
        /// <summary>
        /// This is the parent path of MfaStatus, MfaSetup and MfaVerify and ends at /mfa with no
        /// action segment, so nothing in the text itself marks it as a disable call.
        /// </summary>
        public const string MfaDisable = "/api/auth/security/mfa";

        // Login history
        public const string LoginHistory = "/api/auth/security/login-history";

        // Session management
        public const string Sessions = "/api/auth/security/sessions";
        /// <summary>
        /// {sessionId} fills exactly one segment. If the id can contain a slash, escape it first
        /// (for example with Uri.EscapeDataString), or it splits into extra segments and the path
        /// stops matching.
        /// </summary>
        public const string SessionById = "/api/auth/security/sessions/{sessionId}";

        // GDPR / External Data
        public const string GdprExport = "/api/auth/security/gdpr/export";
        public const string GdprDeleteAccount = "/api/auth/security/gdpr/delete-account";
    }

    public static class Accounts
    {
        public const string Base = "/api/accounts";
        public const string Profile = "/api/accounts/profile";
        public const string Preferences = "/api/accounts/preferences";

        // ── Admin User Management ──────────────────────────────────────
        public const string UserPreferences = "/api/accounts/user-preferences";
        /// <summary>
        /// Both notify paths share the /api/accounts/admin/notify prefix and differ only in the
        /// last segment.
        /// </summary>
        public const string NotifyRoleChanged = "/api/accounts/admin/notify/role-changed";
        public const string NotifyEnabledChanged = "/api/accounts/admin/notify/enabled-changed";
    }

    /// <summary>
    /// Unlike every other group, these paths have no leading slash and no /api prefix, so they are
    /// relative. Under standard URI resolution, admin/users against a base path /stage/ yields
    /// /stage/admin/users. Against /stage, with no trailing slash, it replaces the last segment and
    /// yields /admin/users.
    /// </summary>
    public static class Admin
    {
        public const string Base = "admin";
        public const string Users = "admin/users";
        /// <summary>
        /// {id} fills a single segment; UserRole and UserEnabled append one more literal segment to
        /// the same filled path.
        /// </summary>
        public const string UserById = "admin/users/{id}";
        public const string UserRole = "admin/users/{id}/role";
        public const string UserEnabled = "admin/users/{id}/enabled";
    }

    /// <summary>
    /// Store paths under /api/ecommerce. Some literal segments sit where a sibling route has a
    /// slot, such as my, admin and purchase-with-coins after /orders beside OrderById's {id}. Any
    /// matcher built from these templates has to prefer the literal over the parameter.
    /// </summary>
    public static class Ecommerce
    {
        public const string Base = "/api/ecommerce";

        public const string Products = "/api/ecommerce/products";
        public const string ProductById = "/api/ecommerce/products/{id}";
        public const string ProductsByCategory = "/api/ecommerce/products/category/{categoryId}";
        /// <summary>
        /// Appends /image to a filled ProductById path; id 42 gives
        /// /api/ecommerce/products/42/image.
        /// </summary>
        public const string ProductImageUpload = "/api/ecommerce/products/{id}/image";

        public const string Categories = "/api/ecommerce/categories";
        public const string CategoryById = "/api/ecommerce/categories/{id}";

        public const string Cart = "/api/ecommerce/cart";
        public const string CartItems = "/api/ecommerce/cart/items";
        public const string CartClear = "/api/ecommerce/cart/clear";

        public const string Orders = "/api/ecommerce/orders";
        public const string OrderById = "/api/ecommerce/orders/{id}";
        /// <summary>
        /// The literal my also fits OrderById's {id} slot, so /orders/my matches both templates and
        /// only literal-first precedence separates them.
        /// </summary>
        public const string MyOrders = "/api/ecommerce/orders/my";
        public const string PurchaseWithCoins = "/api/ecommerce/orders/purchase-with-coins";

        // ── Reviews ────────────────────────────────────────────────────
        public const string ProductReviews = "/api/ecommerce/products/{productId}/reviews";
        /// <summary>
        /// Reviews are listed under a product through ProductReviews but addressed singly by
        /// {reviewId} under /reviews, so one review is reached without its product id.
        /// </summary>
        public const string ReviewById = "/api/ecommerce/reviews/{reviewId}";
        public const string ReviewVote = "/api/ecommerce/reviews/{reviewId}/helpful";
        /// <summary>
        /// The path carries no admin segment; it is ReviewById's path plus /moderate.
        /// </summary>
        public const string AdminReviewModerate = "/api/ecommerce/reviews/{reviewId}/moderate";

        // ── Wishlist ───────────────────────────────────────────────────
        public const string Wishlist = "/api/ecommerce/wishlist";
        public const string WishlistItem = "/api/ecommerce/wishlist/{productId}";
        /// <summary>
        /// Wishlist entries are addressed by product id rather than by an entry id of their own;
        /// WishlistCheck appends /check to the same filled path.
        /// </summary>
        public const string WishlistCheck = "/api/ecommerce/wishlist/{productId}/check";

        // ── Bundles ────────────────────────────────────────────────────
        public const string Bundles = "/api/ecommerce/bundles";
        public const string BundleById = "/api/ecommerce/bundles/{id}";

        // ── Shipping & Fulfillment ─────────────────────────────────
        public const string AdminOrders = "/api/ecommerce/orders/admin";
        /// <summary>
        /// Lives under AdminOrders, /orders/admin, rather than under a separate /admin prefix. The
        /// admin segment also occupies the position of OrderById's {id}.
        /// </summary>
        public const string BatchShip = "/api/ecommerce/orders/admin/batch-ship";
        public const string ShipOrder = "/api/ecommerce/orders/{id}/ship";
        public const string OrderTracking = "/api/ecommerce/orders/{id}/tracking";
        public const string ValidateAddress = "/api/ecommerce/shipping/validate";
        public const string ShippingRates = "/api/ecommerce/shipping/rates";
        public const string SavedAddresses = "/api/ecommerce/shipping/addresses";
        public const string SavedAddressById = "/api/ecommerce/shipping/addresses/{addressId}";

        // ── GDPR ──────────────────────────────────────────────────
        public const string GdprExport = "/api/ecommerce/gdpr/export";
        /// <summary>
        /// This ends in /gdpr/account, while Security.GdprDeleteAccount ends in
        /// /gdpr/delete-account. The GDPR paths of the various services follow no shared pattern,
        /// so each must be edited on its own.
        /// </summary>
        public const string GdprDeleteAccount = "/api/ecommerce/gdpr/account";
    }

    /// <summary>
    /// Game-server paths under /api/gameserver; mesh topology, workers, alerts and load tests all
    /// share the /mesh segment.
    /// </summary>
    public static class GameServer
    {
        public const string Base = "/api/gameserver";

        public const string Servers = "/api/gameserver/servers";
        public const string Instances = "/api/gameserver/instances";
        public const string Metrics = "/api/gameserver/metrics";

        // ── Service Mesh ───────────────────────────────────────────────
        public const string MeshTopology = "/api/gameserver/mesh/topology";
        public const string MeshWorkers = "/api/gameserver/mesh/workers";
        public const string MeshWorkerById = "/api/gameserver/mesh/workers/{workerId}";
        public const string MeshZones = "/api/gameserver/mesh/zones";
        public const string MeshHeatMap = "/api/gameserver/mesh/heatmap";
        public const string MeshMetricsHistory = "/api/gameserver/mesh/metrics/history";

        // ── Alerts ─────────────────────────────────────────────────────
        public const string AlertRules = "/api/gameserver/mesh/alerts/rules";
        /// <summary>
        /// Rules live under /alerts/rules, so the literal rules also fits MeshAlertById's {alertId}
        /// slot. Unless a matcher ranks the literal first, /mesh/alerts/rules would be read as an
        /// alert whose id is rules.
        /// </summary>
        public const string AlertRuleById = "/api/gameserver/mesh/alerts/rules/{ruleId}";
        public const string MeshAlerts = "/api/gameserver/mesh/alerts";
        public const string MeshAlertById = "/api/gameserver/mesh/alerts/{alertId}";
        /// <summary>
        /// Acknowledge and resolve are separate action segments appended to the same
        /// /mesh/alerts/{alertId} path.
        /// </summary>
        public const string MeshAlertAcknowledge = "/api/gameserver/mesh/alerts/{alertId}/acknowledge";
        public const string MeshAlertResolve = "/api/gameserver/mesh/alerts/{alertId}/resolve";

        // ── Load Tests ─────────────────────────────────────────────────
        public const string LoadTests = "/api/gameserver/mesh/loadtests";
        public const string LoadTestById = "/api/gameserver/mesh/loadtests/{testId}";

        // ── Territory ──────────────────────────────────────────────────
        public const string TerritoryPlots = "/api/gameserver/territory/{zoneId}/plots";
        /// <summary>
        /// Needs two tokens filled, {zoneId} and then {plotId}: zone z1 and plot 7 give
        /// /api/gameserver/territory/z1/plots/7. TerritoryPlotTransfer appends /transfer to that.
        /// </summary>
        public const string TerritoryPlotById = "/api/gameserver/territory/{zoneId}/plots/{plotId}";
        public const string TerritoryPlotTransfer = "/api/gameserver/territory/{zoneId}/plots/{plotId}/transfer";
        public const string TerritoryConfig = "/api/gameserver/territory/{zoneId}/config";
        /// <summary>
        /// This is the only territory path with no {zoneId}. The other territory routes always add
        /// plots or config after the zone segment, so none of them has this exact shape.
        /// </summary>
        public const string TerritoryStats = "/api/gameserver/territory/stats";

        // ── World Builder ──────────────────────────────────────────────
        public const string WorldZones = "/api/gameserver/world/zones";
        public const string WorldZoneById = "/api/gameserver/world/zones/{zoneId}";
        public const string TerraformRules = "/api/gameserver/world/zones/{zoneId}/terraform";

        // ── Properties ─────────────────────────────────────────────────
        public const string Properties = "/api/gameserver/properties";
        public const string PropertyById = "/api/gameserver/properties/{propertyId}";
        public const string PropertyTransfer = "/api/gameserver/properties/{propertyId}/transfer";
        public const string PropertyEvict = "/api/gameserver/properties/{propertyId}/evict";

        // ── Build & Mod Management ─────────────────────────────────────
        public const string Builds = "/api/gameserver/builds";
        /// <summary>
        /// Build and mod paths are keyed by {gameId}. If the slot is filled from the GameId enum,
        /// ToString() gives the member name (StruggleRun) while an int cast gives 1, and the two
        /// produce different paths.
        /// </summary>
        public const string BuildById = "/api/gameserver/builds/{gameId}";
        public const string BuildDownload = "/api/gameserver/builds/{gameId}/download";
        public const string ModUpload = "/api/gameserver/mods/{gameId}/upload";
        public const string ModFiles = "/api/gameserver/mods/{gameId}/files";
        /// <summary>
        /// Same text as ModFiles, so the path alone cannot tell the two uses apart.
        /// </summary>
        public const string ModFilesDelete = "/api/gameserver/mods/{gameId}/files";

        // ── Game catalog ───────────────────────────────────────────────
        public static class Catalog
        {
            public const string Base = "/api/gameserver/catalog";
            /// <summary>
            /// Uses a composite-format slot {0} instead of a named token: string.Format(ById, 12)
            /// gives /api/gameserver/catalog/12. Replace("{id}", ...) leaves it unchanged, because
            /// the string holds no {id}.
            /// </summary>
            public const string ById = "/api/gameserver/catalog/{0}";
            /// <summary>
            /// The literal admin also fits ById's {0} position, so formatting ById with the id
            /// admin produces this exact path.
            /// </summary>
            public const string Admin = "/api/gameserver/catalog/admin";
        }
    }

    /// <summary>
    /// Although it has a group of its own, this path sits under the dashboard prefix
    /// /api/dashboard.
    /// </summary>
    public static class Health
    {
        public const string Services = "/api/dashboard/health/services";
    }

    public static class Dashboard
    {
        public const string Base = "/api/dashboard";
        public const string Overview = "/api/dashboard/overview";
        public const string Analytics = "/api/dashboard/analytics";
        /// <summary>
        /// AnalyticsDaily and AnalyticsSummary each extend the Analytics path by one segment.
        /// </summary>
        public const string AnalyticsDaily = "/api/dashboard/analytics/daily";
        public const string AnalyticsSummary = "/api/dashboard/analytics/summary";
        public const string Reports = "/api/dashboard/reports";
        public const string AuditLog = "/api/dashboard/audit";
        public const string Search = "/api/dashboard/search";
    }

    /// <summary>
    /// Inventory paths under /api/inventory. Bulk, export and lease routes place literal segments
    /// beside {id}-style slots, so matching must prefer literals.
    /// </summary>
    public static class Inventory
    {
        public const string Base = "/api/inventory";
        public const string MyItems = "/api/inventory/my";
        /// <summary>
        /// Single items are reached under /items/{id}, while the caller's own list is /my directly
        /// under Base, so the two never compete for the same segment.
        /// </summary>
        public const string ItemById = "/api/inventory/items/{id}";
        public const string Consume = "/api/inventory/consume";

        // ── Mesh 3D Models ─────────────────────────────────────────────
        public const string Models = "/api/inventory/models";
        public const string ModelById = "/api/inventory/models/{modelId}";
        public const string ModelUpload = "/api/inventory/models/{modelId}/upload";
        public const string ModelThumbnail = "/api/inventory/models/{modelId}/thumbnail";

        // ── Item Definitions ───────────────────────────────────────────
        public const string Definitions = "/api/inventory/definitions";
        public const string DefinitionById = "/api/inventory/definitions/{id}";

        // ── Crafting & Harvest Nodes ───────────────────────────────────
        public const string Recipes = "/api/inventory/recipes";
        public const string RecipeById = "/api/inventory/recipes/{id}";
        public const string Craft = "/api/inventory/craft";
        public const string HarvestNodes = "/api/inventory/harvestnodes";
        public const string HarvestNodeById = "/api/inventory/harvestnodes/{id}";

        // ── Bulk Operations ────────────────────────────────────────────
        public const string BulkDeleteDefinitions = "/api/inventory/definitions/bulk";
        /// <summary>
        /// The literal bulk sits where DefinitionById has {id}, so /definitions/bulk also fits that
        /// template; both bulk definition routes rely on literal-first matching.
        /// </summary>
        public const string BulkUpdateDefinitionsRarity = "/api/inventory/definitions/bulk/rarity";
        /// <summary>
        /// The recipe bulk routes are under /crafting/recipes, not under Recipes
        /// (/api/inventory/recipes), so they cannot be derived by appending to Recipes.
        /// </summary>
        public const string BulkDeleteRecipes = "/api/inventory/crafting/recipes/bulk";
        public const string BulkUpdateRecipesStation = "/api/inventory/crafting/recipes/bulk/station";
        public const string BulkDeleteHarvestNodes = "/api/inventory/harvestnodes/bulk";

        // ── SSO Process Leasing ────────────────────────────────────────
        public const string Grant = "/api/inventory/grant";
        public const string UserInventory = "/api/inventory/user/{userId}";
        public const string LeaseStatus = "/api/inventory/leases/status";
        /// <summary>
        /// Acquire, release and heartbeat carry no {leaseId} in the path, so whatever identifies
        /// the lease for them must travel outside the route.
        /// </summary>
        public const string AcquireLease = "/api/inventory/leases/acquire";
        public const string ReleaseLease = "/api/inventory/leases/release";
        public const string HeartbeatLease = "/api/inventory/leases/heartbeat";
        public const string AdminLeases = "/api/inventory/leases/active";
        /// <summary>
        /// The only lease path with a {leaseId} slot, which is filled before the trailing /revoke:
        /// lease L9 gives /api/inventory/leases/L9/revoke.
        /// </summary>
        public const string AdminRevokeLease = "/api/inventory/leases/{leaseId}/revoke";

        // ── Licensing ──────────────────────────────────────────────────
        public const string Licenses = "/api/inventory/licenses";
        public const string LicenseCheck = "/api/inventory/licenses/check";

        // ── NPC Vendors ────────────────────────────────────────────────
        public const string Vendors = "/api/inventory/vendors";
        public const string VendorById = "/api/inventory/vendors/{vendorId}";
        /// <summary>
        /// Vendors are filtered by a {zoneTag} text segment; VendorExportByZone uses the same token
        /// name.
        /// </summary>
        public const string VendorsByZone = "/api/inventory/vendors/zone/{zoneTag}";
        public const string VendorExport = "/api/inventory/vendors/export";
        public const string VendorExportByZone = "/api/inventory/vendors/export/{zoneTag}";
        /// <summary>
        /// export and bulk-price each stand alone right after /vendors, which is the shape of
        /// VendorById, so both also fit /vendors/{vendorId}. The zone and pricing routes add a
        /// second segment and do not.
        /// </summary>
        public const string VendorBulkPrice = "/api/inventory/vendors/bulk-price";
        public const string PricingSuggestion = "/api/inventory/vendors/pricing/{itemDefinitionId}";
    }

    /// <summary>
    /// Chat paths under /api/chat. A message is addressed by its channel id plus a {timestamp}
    /// segment, not by a message id of its own.
    /// </summary>
    public static class Chat
    {
        public const string Base = "/api/chat";
        public const string Channels = "/api/chat/channels";
        public const string ChannelById = "/api/chat/channels/{channelId}";
        /// <summary>
        /// A DM channel is reached through the other user's id, so the caller needs no channel id.
        /// With two segments after /channels, this route has the same shape as Messages, Members
        /// and MarkRead: an otherUserId of messages, members or read gives the same text as those
        /// routes filled with channelId dm.
        /// </summary>
        public const string DirectMessage = "/api/chat/channels/dm/{otherUserId}";
        public const string Messages = "/api/chat/channels/{channelId}/messages";
        /// <summary>
        /// {timestamp} fills one segment; escape it if the text can contain a slash.
        /// </summary>
        public const string MessageByTimestamp = "/api/chat/channels/{channelId}/messages/{timestamp}";
        public const string MessageReactions = "/api/chat/channels/{channelId}/messages/{timestamp}/reactions";
        /// <summary>
        /// The literal search sits where MessageByTimestamp has {timestamp}, so /messages/search
        /// also fits that template and a matcher must rank the literal first.
        /// </summary>
        public const string MessageSearch = "/api/chat/channels/{channelId}/messages/search";
        public const string Members = "/api/chat/channels/{channelId}/members";
        public const string MemberById = "/api/chat/channels/{channelId}/members/{userId}";
        public const string MarkRead = "/api/chat/channels/{channelId}/read";

        // ── Moderation ───────────────────────────────────────────────
        public const string ChannelModeration       = "/api/chat/channels/{channelId}/moderation";
        public const string ChannelModerateUser     = "/api/chat/channels/{channelId}/moderation/action";
        public const string ChannelModerationHistory = "/api/chat/channels/{channelId}/moderation/history";
        /// <summary>
        /// A flag is raised on one message, identified by channel and timestamp, but flags are
        /// listed per channel and handled one by one under /flags/{flagId}.
        /// </summary>
        public const string MessageFlag             = "/api/chat/channels/{channelId}/messages/{timestamp}/flag";
        public const string ChannelFlags            = "/api/chat/channels/{channelId}/flags";
        public const string ReviewFlag              = "/api/chat/channels/{channelId}/flags/{flagId}";
        /// <summary>
        /// Admin chat routes sit under /api/chat/admin, outside /channels, so they never compete
        /// with the {channelId} slot.
        /// </summary>
        public const string AdminChannelStats       = "/api/chat/admin/channels";
        public const string AdminChannelBans        = "/api/chat/admin/channels/{channelId}/bans";
        /// <summary>
        /// Needs {channelId} and then {userId}: c1 and u2 give /api/chat/admin/channels/c1/bans/u2.
        /// AdminChannelMuteUser has the same shape with mutes.
        /// </summary>
        public const string AdminChannelBanUser     = "/api/chat/admin/channels/{channelId}/bans/{userId}";
        public const string AdminChannelMutes       = "/api/chat/admin/channels/{channelId}/mutes";
        public const string AdminChannelMuteUser    = "/api/chat/admin/channels/{channelId}/mutes/{userId}";
        public const string AdminReports            = "/api/chat/admin/reports";
        public const string AdminReportById         = "/api/chat/admin/reports/{reportId}";
    }

    public static class Missions
    {
        public const string Base = "/api/missions";
        public const string Definitions = "/api/missions/definitions";
        public const string DefinitionById = "/api/missions/definitions/{id}";
        public const string DefinitionsByZone = "/api/missions/definitions/zone/{zoneTag}";
        public const string DefinitionsByGiver = "/api/missions/definitions/giver/{giverTag}";
        public const string DuplicateDefinition = "/api/missions/definitions/{id}/duplicate";
        public const string BulkDeleteDefinitions = "/api/missions/definitions/bulk";
        public const string DefinitionGraph = "/api/missions/definitions/{id}/graph";
        /// <summary>
        /// export, version and bulk each take the single segment after /definitions, exactly like
        /// {id} in DefinitionById, so all three paths also fit that template. The zone and giver
        /// routes add a second segment.
        /// </summary>
        public const string Export = "/api/missions/definitions/export";
        public const string ExportByZone = "/api/missions/definitions/export/{zoneTag}";
        public const string DefinitionVersion = "/api/missions/definitions/version";
    }

    public static class Payment
    {
        public const string Base = "/api/payment";
        public const string CreateCheckout = "/api/payment/checkout";
        public const string CheckoutStatus = "/api/payment/checkout/{sessionId}/status";
        public const string PaymentConfig = "/api/payment/checkout/config";
        public const string CreatePaymentIntent = "/api/payment/checkout/intent";
        public const string ConfirmPayment = "/api/payment/checkout/confirm";
        public const string Webhook = "/api/payment/webhook";
        /// <summary>
        /// {id} follows /api/payment directly, so the single-segment paths checkout, webhook, my
        /// and subscription all fit this template too. A matcher has to prefer those literals.
        /// </summary>
        public const string PaymentById = "/api/payment/{id}";
        public const string Refund = "/api/payment/{id}/refund";
        public const string MyPayments = "/api/payment/my";

        // ── Subscriptions ─────────────────────────────────────────────
        public const string SubscriptionStatus = "/api/payment/subscription";
        /// <summary>
        /// Same text as SubscriptionStatus, so the path alone cannot distinguish reading the
        /// subscription from creating one.
        /// </summary>
        public const string CreateSubscription = "/api/payment/subscription";
        public const string CancelSubscription = "/api/payment/subscription/cancel";

        // ── GDPR ──────────────────────────────────────────────────
        public const string GdprExport = "/api/payment/gdpr/export";
        public const string GdprDeleteAccount = "/api/payment/gdpr/account";

        // ── Subscription Admin Analytics ───────────────────────────────────
        public const string AdminSubscriptionStats = "/api/payment/subscription/admin/stats";

        // ── Currency / Economy ────────────────────────────────────────
        public const string Wallet = "/api/payment/currency/wallet";
        public const string CurrencyTransactions = "/api/payment/currency/transactions";
        public const string CoinPacks = "/api/payment/currency/packs";
        public const string PurchaseCoins = "/api/payment/currency/purchase";
        public const string AdminGrantCurrency = "/api/payment/currency/admin/grant";
        public const string AdminDeductCurrency = "/api/payment/currency/admin/deduct";
        public const string AdminEconomyOverview = "/api/payment/currency/admin/economy";

        // ── Settings ────────────────────────────────────────────
        public const string StripeSettings = "/api/payment/admin/settings/stripe";
        /// <summary>
        /// Extends the admin settings path above it by one /mode segment.
        /// </summary>
        public const string UpdateStripeMode = "/api/payment/admin/settings/stripe/mode";

        // ── Donation ──────────────────────────────────────────────
        public const string DonationStats = "/api/payment/donation/stats";
        public const string DonationSession = "/api/payment/donation/session";
        public const string DonationConfirm = "/api/payment/donation/confirm";
        public const string DonationMy = "/api/payment/donation/my";
    }

    /// <summary>
    /// Economy is the one group whose paths are built by concatenating onto Base. Its Base has the
    /// same text as Payment.Base, so these routes land under /api/payment; for example, Health
    /// becomes /api/payment/economy/health at compile time.
    /// </summary>
    public static class Economy
    {
        public const string Base = "/api/payment";
        /// <summary>
        /// Editing this group's Base moves all four paths together. Payment.Base is a separate
        /// constant and does not follow the change.
        /// </summary>
        public const string Health = Base + "/economy/health";
        public const string Snapshots = Base + "/economy/snapshots";
        public const string TransactionLog = Base + "/economy/transactions";
        public const string TopItems = Base + "/economy/top-items";
    }

    public static class Trading
    {
        public const string Base = "/api/trading";

        // ── Trade Routes ──
        public const string Trades = "/api/trading/trades";
        public const string TradeById = "/api/trading/trades/{tradeId}";
        public const string AcceptTrade = "/api/trading/trades/{tradeId}/accept";
        public const string DeclineTrade = "/api/trading/trades/{tradeId}/decline";
        public const string CancelTrade = "/api/trading/trades/{tradeId}/cancel";
        /// <summary>
        /// incoming takes the {tradeId} position of TradeById, so /trades/incoming also fits that
        /// template.
        /// </summary>
        public const string IncomingTrades = "/api/trading/trades/incoming";

        // ── Marketplace Routes ──
        public const string Marketplace = "/api/trading/marketplace";
        public const string ListingById = "/api/trading/marketplace/{listingId}";
        public const string CancelListing = "/api/trading/marketplace/{listingId}/cancel";
        public const string BuyListing = "/api/trading/marketplace/{listingId}/buy";
        /// <summary>
        /// my and search share ListingById's {listingId} position, while price-history carries an
        /// extra segment and does not.
        /// </summary>
        public const string MyListings = "/api/trading/marketplace/my";
        public const string SearchMarketplace = "/api/trading/marketplace/search";
        public const string PriceHistory = "/api/trading/marketplace/price-history/{itemDefinitionId}";

        // ── History ──
        public const string History = "/api/trading/history";

        // ── Admin ──
        public const string AdminTrades = "/api/trading/admin/trades";
        public const string AdminCancelTrade = "/api/trading/admin/trades/{tradeId}/cancel";
        public const string AdminListings = "/api/trading/admin/marketplace";
        public const string AdminDelistListing = "/api/trading/admin/marketplace/{listingId}/delist";
        /// <summary>
        /// Freeze and status are per-user paths keyed by {userId}. The list of frozen users is at
        /// /admin/frozen, not under /admin/users.
        /// </summary>
        public const string AdminFreezeTrading = "/api/trading/admin/users/{userId}/freeze";
        public const string AdminTradingStatus = "/api/trading/admin/users/{userId}/status";
        public const string AdminFrozenUsers = "/api/trading/admin/frozen";
    }

    /// <summary>
    /// Social paths under /api/social. The Projects group below also lives under this prefix, so
    /// both groups claim segments after it.
    /// </summary>
    public static class Social
    {
        public const string Base = "/api/social";

        // ── Friends ────────────────────────────────────────────────
        public const string Friends = "/api/social/friends";
        /// <summary>
        /// request and tier take the position of {friendUserId} in RemoveFriend, so
        /// /friends/request and /friends/tier also fit that template.
        /// </summary>
        public const string FriendRequest = "/api/social/friends/request";
        public const string AcceptFriend = "/api/social/friends/{friendUserId}/accept";
        public const string DeclineFriend = "/api/social/friends/{friendUserId}/decline";
        public const string RemoveFriend = "/api/social/friends/{friendUserId}";
        public const string ChangeTier = "/api/social/friends/tier";
        /// <summary>
        /// Block and unblock use the token name {userId}, while accept, decline and remove use
        /// {friendUserId}. All of them fill the same segment after /friends, so whatever fills the
        /// path must replace the right token name.
        /// </summary>
        public const string BlockUser = "/api/social/friends/{userId}/block";
        public const string UnblockUser = "/api/social/friends/{userId}/unblock";

        // ── Presence ───────────────────────────────────────────────
        public const string Presence = "/api/social/presence";
        public const string FriendsPresence = "/api/social/presence/friends";
        public const string PresenceBulk = "/api/social/presence/bulk";

        // ── Activity Feed ──────────────────────────────────────────
        public const string ActivityFeed = "/api/social/activity";

        // ── Search ─────────────────────────────────────────────────
        public const string SearchUsers = "/api/social/search";

        // ── Organizations ──────────────────────────────────────────
        public const string Orgs = "/api/social/orgs";
        /// <summary>
        /// search and my fill the same segment as OrgById's {orgId}, and so do applications and
        /// invitations from SubmitApplication, MyInvitations and the invitation routes.
        /// </summary>
        public const string OrgSearch = "/api/social/orgs/search";
        public const string MyOrg = "/api/social/orgs/my";
        public const string OrgById = "/api/social/orgs/{orgId}";
        public const string OrgRanks = "/api/social/orgs/{orgId}/ranks";
        public const string OrgQuestions = "/api/social/orgs/{orgId}/questions";

        // ── Organization Members ───────────────────────────────────
        public const string OrgMembers = "/api/social/orgs/{orgId}/members";
        public const string OrgJoin = "/api/social/orgs/{orgId}/members/join";
        public const string OrgLeave = "/api/social/orgs/{orgId}/members/leave";
        public const string OrgKickMember = "/api/social/orgs/{orgId}/members/{userId}";
        public const string OrgMemberRank = "/api/social/orgs/{orgId}/members/{userId}/rank";
        public const string OrgMemberNotes = "/api/social/orgs/{orgId}/members/{userId}/notes";
        /// <summary>
        /// transfer, join and leave all take the position where OrgKickMember has {userId}, so
        /// those three paths also fit /orgs/{orgId}/members/{userId}.
        /// </summary>
        public const string OrgTransferLeadership = "/api/social/orgs/{orgId}/members/transfer";

        // ── Organization Applications ──────────────────────────────
        public const string OrgApplications = "/api/social/orgs/{orgId}/applications";
        /// <summary>
        /// Submitting goes to /orgs/applications with no {orgId}, while listing an org's
        /// applications and acting on one are both scoped by {orgId}.
        /// </summary>
        public const string SubmitApplication = "/api/social/orgs/applications";
        public const string ReviewApplication = "/api/social/orgs/{orgId}/applications/{applicationId}";
        public const string MyApplications = "/api/social/orgs/applications/my";

        // ── Organization Invitations ───────────────────────────────
        public const string OrgInvitations = "/api/social/orgs/{orgId}/invitations";
        public const string AcceptInvitation = "/api/social/orgs/invitations/{invitationId}/accept";
        public const string DeclineInvitation = "/api/social/orgs/invitations/{invitationId}/decline";
        /// <summary>
        /// Cancelling needs both {orgId} and {invitationId}, while accepting and declining need
        /// only {invitationId} under /orgs/invitations.
        /// </summary>
        public const string CancelInvitation = "/api/social/orgs/{orgId}/invitations/{invitationId}";
        public const string MyInvitations = "/api/social/orgs/invitations/my";

        // ── Organization Audit Log ─────────────────────────────────
        public const string OrgAuditLog = "/api/social/orgs/{orgId}/audit";

        // ── Player Homepages ───────────────────────────────────────
        public const string MyProfile = "/api/social/home/profile";
        public const string UserProfile = "/api/social/home/{userId}/profile";
        /// <summary>
        /// {userId} fills the segment after /home where profile, posts and feed appear as literals
        /// in MyProfile, MyWallPosts and Feed, so those three paths also fit this template.
        /// </summary>
        public const string UserHome = "/api/social/home/{userId}";
        public const string MyWallPosts = "/api/social/home/posts";
        public const string UserWallPosts = "/api/social/home/{userId}/posts";
        public const string WallPostById = "/api/social/home/posts/{postId}";
        public const string WallPostLike = "/api/social/home/posts/{postId}/like";
        public const string WallPostPin = "/api/social/home/posts/{postId}/pin";
        public const string WallPostComments = "/api/social/home/posts/{postId}/comments";

        // ── Feed ───────────────────────────────────────────────────
        public const string Feed = "/api/social/home/feed";

        // ── Profile Image Uploads ──────────────────────────────────
        public const string UploadAvatar = "/api/social/home/profile/avatar";
        public const string UploadBanner = "/api/social/home/profile/banner";

        // ── Notifications ──────────────────────────────────────────
        public const string Notifications = "/api/social/notifications";
        public const string NotificationBadge = "/api/social/notifications/badge";
        public const string NotificationsRead = "/api/social/notifications/read";
        public const string NotificationsClear = "/api/social/notifications/clear";

        // ── Account Suspensions ────────────────────────────────────
        public const string AdminSuspensions = "/api/social/admin/suspensions";
        /// <summary>
        /// A suspension is addressed by the suspended user's id; no separate suspension id appears
        /// in the path.
        /// </summary>
        public const string AdminSuspensionByUserId = "/api/social/admin/suspensions/{userId}";

        // ── Fraud Detection & Anti-Abuse ───────────────────────────
        public const string FraudRules = "/api/social/admin/fraud/rules";
        public const string FraudRuleById = "/api/social/admin/fraud/rules/{ruleId}";
        public const string FraudAlerts = "/api/social/admin/fraud/alerts";
        public const string FraudAlertById = "/api/social/admin/fraud/alerts/{alertId}";
        public const string FraudAlertReview = "/api/social/admin/fraud/alerts/{alertId}/review";
        public const string FraudRiskProfiles = "/api/social/admin/fraud/risk-profiles";
        /// <summary>
        /// Risk profiles are keyed by {userId}, unlike fraud rules and alerts, which carry ids of
        /// their own.
        /// </summary>
        public const string FraudRiskProfileById = "/api/social/admin/fraud/risk-profiles/{userId}";
        public const string FraudStats = "/api/social/admin/fraud/stats";

        // ── Player Support Tickets ─────────────────────────────────
        public const string Support = "/api/social/support";
        public const string SupportTicketById = "/api/social/support/{ticketId}";
        public const string SupportTicketMessages = "/api/social/support/{ticketId}/messages";
        public const string SupportTicketClose = "/api/social/support/{ticketId}/close";

        // ── Admin Support Ticket Management ────────────────────────
        public const string AdminSupport = "/api/social/admin/support";
        public const string AdminSupportById = "/api/social/admin/support/{ticketId}";
        public const string AdminSupportStatus = "/api/social/admin/support/{ticketId}/status";
        public const string AdminSupportAssign = "/api/social/admin/support/{ticketId}/assign";
        public const string AdminSupportPriority = "/api/social/admin/support/{ticketId}/priority";
        public const string AdminSupportDuplicate = "/api/social/admin/support/{ticketId}/duplicate";
        public const string AdminSupportMessages = "/api/social/admin/support/{ticketId}/messages";
        /// <summary>
        /// stats takes the position of AdminSupportById's {ticketId}, so /admin/support/stats also
        /// fits that template.
        /// </summary>
        public const string AdminSupportStats = "/api/social/admin/support/stats";

        // ── Housing Showcase ──────────────────────────────────────
        public const string Housing = "/api/social/housing";
        /// <summary>
        /// {userId} shares its position with layout, leaderboard and minimap, so those paths also
        /// fit this template.
        /// </summary>
        public const string HousingById = "/api/social/housing/{userId}";
        public const string HousingLayout = "/api/social/housing/layout";
        public const string HousingVote = "/api/social/housing/{userId}/vote";
        public const string HousingLeaderboard = "/api/social/housing/leaderboard";

        // ── Minimap Intelligence Service ──────────────────────────
        public const string MiniMap = "/api/social/housing/minimap";

        // ── Newsletter & Email Marketing ──────────────────────────
        public const string NewsletterSubscribe = "/api/social/newsletter/subscribe";
        /// <summary>
        /// Adds /auth to the plain subscribe path, and the two are separate routes even though one
        /// is a prefix of the other.
        /// </summary>
        public const string NewsletterSubscribeAuth = "/api/social/newsletter/subscribe/auth";
        public const string NewsletterUnsubscribe = "/api/social/newsletter/unsubscribe";
        public const string NewsletterMy = "/api/social/newsletter/my";
        public const string NewsletterPreferences = "/api/social/newsletter/preferences";
        public const string NewsletterSiteSubscriptions = "/api/social/newsletter/sites";
        public const string NewsletterAdminStats = "/api/social/newsletter/admin/stats";
        public const string NewsletterAdminPosts = "/api/social/newsletter/admin/posts";
        public const string NewsletterAdminPostById = "/api/social/newsletter/admin/posts/{postId}";
        public const string NewsletterAdminPostSend = "/api/social/newsletter/admin/posts/{postId}/send";

        // ── Email Marketing (SES) ────────────────────────────────────
        public const string NewsletterSendEmail = "/api/social/newsletter/email/send";

        // ── CMS ────────────────────────────────────────────────────
        public const string CmsPages = "/api/social/cms/pages";
        /// <summary>
        /// Public page content and metadata are sibling segments after the same filled {pageId}.
        /// </summary>
        public const string CmsPage = "/api/social/cms/pages/{pageId}/content";
        public const string CmsPageMetadata = "/api/social/cms/pages/{pageId}/metadata";
        public const string AdminCmsPages = "/api/social/cms/admin/pages";
        public const string AdminCmsPage = "/api/social/cms/admin/pages/{pageId}";
        /// <summary>
        /// Same text as AdminCmsPage, so both constants yield one path for a given pageId. Creating
        /// and editing sections use /admin/sections instead.
        /// </summary>
        public const string AdminCmsSections = "/api/social/cms/admin/pages/{pageId}";
        public const string AdminCmsCreateSection = "/api/social/cms/admin/sections";
        public const string AdminCmsSection = "/api/social/cms/admin/sections/{sectionId}";

        // ── Site Config ────────────────────────────────────────────
        public const string SiteConfig = "/api/social/site-config";
        public const string MaintenanceMode = "/api/social/site-config/maintenance";

        // ── Podcast Episodes ──────────────────────────────────────
        public const string Podcast = "/api/social/podcast";
        public const string PodcastById = "/api/social/podcast/{episodeId}";
        /// <summary>
        /// admin takes PodcastById's {episodeId} position, so /podcast/admin also fits that
        /// template. The other admin podcast routes add a second segment.
        /// </summary>
        public const string AdminPodcast = "/api/social/podcast/admin";
        public const string AdminPodcastById = "/api/social/podcast/admin/{episodeId}";
        public const string AdminPodcastPublish = "/api/social/podcast/admin/{episodeId}/publish";
        public const string AdminPodcastArchive = "/api/social/podcast/admin/{episodeId}/archive";

        // ── Veteran Career Submissions ────────────────────────────
        public const string VeteranSubmit = "/api/social/veterans/submit";
        public const string VeteranContacts = "/api/social/veterans";
        /// <summary>
        /// submit takes the {contactId} position, so /veterans/submit also fits this template.
        /// </summary>
        public const string VeteranContactById = "/api/social/veterans/{contactId}";

        // ── News Posts ────────────────────────────────────────────
        public const string News = "/api/social/news";
        public const string NewsById = "/api/social/news/{postId}";
        /// <summary>
        /// Slug lookups carry an extra slug segment and so never share a shape with NewsById. The
        /// literal admin does share it, at /news/admin.
        /// </summary>
        public const string NewsBySlug = "/api/social/news/slug/{slug}";
        public const string AdminNews = "/api/social/news/admin";
        public const string AdminNewsById = "/api/social/news/admin/{postId}";
        public const string AdminNewsPublish = "/api/social/news/admin/{postId}/publish";
        public const string AdminNewsArchive = "/api/social/news/admin/{postId}/archive";
    }

    /// <summary>
    /// Project paths sit under the social prefix, and Base and Definitions are the same text.
    /// </summary>
    public static class Projects
    {
        public const string Base = "/api/social/projects";

        // ── Project Definitions ─────────────────────────────────────
        public const string Definitions = "/api/social/projects";
        /// <summary>
        /// {projectId} sits where tasks, sprints, team, documents, whiteboards and public appear as
        /// literals, so each of those paths also fits this template.
        /// </summary>
        public const string DefinitionById = "/api/social/projects/{projectId}";

        // ── Tasks ─────────────────────────────────────────────────
        public const string Tasks = "/api/social/projects/tasks";
        public const string TaskById = "/api/social/projects/tasks/{taskId}";
        /// <summary>
        /// backlog and ingest take the {taskId} position of TaskById, just as auto-create does for
        /// SprintById.
        /// </summary>
        public const string Backlog = "/api/social/projects/tasks/backlog";
        public const string MoveToSprint = "/api/social/projects/tasks/{taskId}/sprint";
        public const string IngestTicket = "/api/social/projects/tasks/ingest";

        // ── Task Attachments ────────────────────────────────────────
        public const string TaskAttachments = "/api/social/projects/tasks/{taskId}/attachments";
        public const string TaskAttachmentById = "/api/social/projects/tasks/{taskId}/attachments/{attachmentId}";
        /// <summary>
        /// Needs {taskId} and {attachmentId}: t1 and a2 give
        /// /api/social/projects/tasks/t1/attachments/a2/download.
        /// </summary>
        public const string TaskAttachmentDownload = "/api/social/projects/tasks/{taskId}/attachments/{attachmentId}/download";

        // ── Task Comments ─────────────────────────────────────────
        public const string TaskComments = "/api/social/projects/tasks/{taskId}/comments";

        // ── Sprints ───────────────────────────────────────────────
        public const string Sprints = "/api/social/projects/sprints";
        public const string SprintById = "/api/social/projects/sprints/{sprintId}";
        public const string AutoCreateSprints = "/api/social/projects/sprints/auto-create";

        // ── Team ──────────────────────────────────────────────────
        public const string Team = "/api/social/projects/team";
        public const string TeamMemberById = "/api/social/projects/team/{userId}";

        // ── Documents ─────────────────────────────────────────────
        public const string Documents = "/api/social/projects/documents";
        public const string DocumentById = "/api/social/projects/documents/{documentId}";

        // ── Whiteboards ───────────────────────────────────────────
        public const string Whiteboards = "/api/social/projects/whiteboards";
        public const string WhiteboardById = "/api/social/projects/whiteboards/{whiteboardId}";
        public const string WhiteboardState = "/api/social/projects/whiteboards/{whiteboardId}/state";

        // ── Public Roadmap ────────────────────────────────────────
        public const string PublicRoadmap = "/api/social/projects/public/roadmap";
        /// <summary>
        /// roadmap also fits the {slug} position, so a project slug of roadmap would produce
        /// PublicRoadmap's path. The progress widget is keyed by {projectId} instead.
        /// </summary>
        public const string PublicProjectBySlug = "/api/social/projects/public/{slug}";
        public const string PublicProgressWidget = "/api/social/projects/public/{projectId}/progress";

        // ── Visibility Toggles ────────────────────────────────────
        public const string ProjectVisibility = "/api/social/projects/{projectId}/visibility";
        public const string SprintVisibility = "/api/social/projects/sprints/{sprintId}/visibility";
        public const string TaskVisibility = "/api/social/projects/tasks/{taskId}/visibility";
    }

    public static class Studio
    {
        public const string Base = "/api/studio";

        // ── Sessions ──────────────────────────────────────────
        public const string Sessions = "/api/studio/sessions";
        public const string SessionById = "/api/studio/sessions/{sessionId}";
        public const string SessionStart = "/api/studio/sessions/{sessionId}/start";
        public const string SessionStop = "/api/studio/sessions/{sessionId}/stop";
        public const string SessionJoinToken = "/api/studio/sessions/{sessionId}/join-token";
        public const string SessionLinkEpisode = "/api/studio/sessions/{sessionId}/link-episode";

        // ── Timeline Markers ──────────────────────────────────
        public const string SessionMarkers = "/api/studio/sessions/{sessionId}/markers";
        /// <summary>
        /// Markers are created and listed under a session but addressed by {markerId} alone;
        /// recordings and edits use the same split.
        /// </summary>
        public const string MarkerById = "/api/studio/markers/{markerId}";

        // ── Recordings ────────────────────────────────────────
        public const string SessionRecordings = "/api/studio/sessions/{sessionId}/recordings";
        public const string RecordingDownload = "/api/studio/recordings/{recordingId}/download";
        public const string RecordingById = "/api/studio/recordings/{recordingId}";

        // ── Edits ─────────────────────────────────────────────
        public const string SessionEdits = "/api/studio/sessions/{sessionId}/edits";
        public const string EditById = "/api/studio/edits/{editId}";
        public const string EditRender = "/api/studio/edits/{editId}/render";
        public const string EditStatus = "/api/studio/edits/{editId}/status";
        /// <summary>
        /// Takes a second token, {type}, after /download: editId e5 with type T gives
        /// /api/studio/edits/e5/download/T.
        /// </summary>
        public const string EditDownload = "/api/studio/edits/{editId}/download/{type}";

        // ── Guest Invites ──────────────────────────────────────
        public const string SessionInvites = "/api/studio/sessions/{sessionId}/invites";

        // ── Guest Invite Access ──────────────────────────────────────
        public const string InviteById = "/api/studio/invites/{inviteToken}";
        /// <summary>
        /// Differs from InviteById only in the singular invite versus the plural invites, which
        /// makes them two distinct prefixes; GuestJoin appends /join to the singular form.
        /// </summary>
        public const string GuestInvite = "/api/studio/invite/{inviteToken}";
        public const string GuestJoin = "/api/studio/invite/{inviteToken}/join";
    }
}
