/*
 * Renders the static privacy-policy page at "/privacy" inside the landing layout by building its
 * render tree by hand instead of from Razor markup. BuildRenderTree first emits a PageTitle
 * component for the browser tab, then three nested grid divs holding a heading, a "Last updated"
 * line formatted from LastUpdated, and the fixed policy HTML from PolicyMarkup. The component has
 * no parameters, state or event handlers, so every render produces the same tree apart from
 * culture-dependent date text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Solvilor.UI.Core.Components.Pages;

[Route("/privacy")]
[Layout(typeof(Layout.LandingLayout))]
public class PrivacyPolicy : ComponentBase
{
    /// <summary>
    /// The date this page's text last changed; set it anew whenever the text is edited.
    /// </summary>
    private static readonly System.DateTime LastUpdated = new(2026, 8, 1);

    /// <summary>
    /// Each sequence number is a literal tied to one call site, so the renderer can match frames
    /// between renders when it diffs them; renumbering or computing them at runtime would weaken
    /// that matching.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
    {
        // The title text is wrapped in a RenderFragment because PageTitle takes its content as
        // ChildContent and renders it into the document head, not at this point in the page.
        RenderFragment titleContent = titleBuilder =>
        {
            // This fragment runs on PageTitle's own builder, so its sequence number does not clash
            // with the 0–16 used in the outer builder.
            titleBuilder.AddContent(2, "Privacy Policy - Solvilor");
        };

        builder.OpenComponent<PageTitle>(0);
        // The attribute name must match the PageTitle parameter exactly; a misspelled name would
        // not bind to ChildContent.
        builder.AddAttribute(1, "ChildContent", titleContent);
        builder.CloseComponent();
        // Whitespace-only markup between the title and the page body; it keeps the output readable
        // and has no layout effect.
        builder.AddMarkupContent(3, "\r\n\r\n");

        // Bootstrap grid classes: the outer container adds vertical padding, the row centres its
        // child, and col-lg-8 limits the text to eight of twelve columns on large screens.
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "container py-5");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "row justify-content-center");
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "col-lg-8");
        // AddMarkupContent inserts raw HTML, so this heading is parsed as an h1 element, not shown
        // as literal tag text.
        builder.AddMarkupContent(10, "<h1 class=\"mb-2\">Privacy Policy</h1>\r\n            ");

        builder.OpenElement(11, "p");
        builder.AddAttribute(12, "class", "text-muted mb-4");
        // AddContent HTML-encodes its text, so only markup added through AddMarkupContent becomes
        // elements.
        builder.AddContent(13, "Last updated: ");
        // "MMMM d, yyyy" uses the current culture, so the month name follows the server or user
        // culture; "d" drops the leading zero, so day 5 prints as "5", not "05", followed by the
        // month name and four-digit year.
        builder.AddContent(14, LastUpdated.ToString("MMMM d, yyyy"));
        // Closes the paragraph opened with sequence 11; every OpenElement needs a matching
        // CloseElement in reverse order, or the tree becomes malformed.
        builder.CloseElement();

        builder.AddMarkupContent(15, "\r\n\r\n            ");
        // The whole policy is inserted as one raw markup frame, so the renderer treats it as a
        // single opaque block and does not diff its inner elements.
        builder.AddMarkupContent(16, PolicyMarkup);

        // These three closes match the divs opened at sequences 8, 6 and 4, innermost first;
        // dropping one leaves the grid containers unbalanced.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// All the pieces are const string literals joined with +, so the compiler folds them into one
    /// constant and nothing is concatenated at runtime. The text refers to itself in places:
    /// section 2.2 points to "Section 7" for cookies, and section 11 mentions the "Last updated"
    /// date shown from LastUpdated. Renumbering sections or editing the text therefore also means
    /// updating those references and LastUpdated. The "security" link is relative and resolves
    /// against the page's base URI.
    /// </summary>
    private const string PolicyMarkup =
        "<div class=\"legal-content\"><h2>1. Introduction</h2>\r\n                <p>Sample Studios LLC (\"we,\" \"our,\" or \"us\"), a company registered and operating in Austin, Texas, United States, operates the Solvilor platform and related services. This Privacy Policy explains how we collect, use, disclose, and protect your personal information when you use our website, applications, and services (collectively, the \"Services\").</p>\r\n                <p>By using our Services, you agree to the collection and use of information in accordance with this policy.</p>\r\n\r\n" +
        "                <h2>2. Information We Collect</h2>\r\n                <h3>2.1 Information You Provide</h3>\r\n                <ul><li><strong>Account Information:</strong> Username, email address, and password when you create an account.</li>\r\n                    <li><strong>Profile Information:</strong> Display name, avatar, and other profile details you choose to provide.</li>\r\n                    <li><strong>Payment Information:</strong> Billing address and payment details processed securely through Stripe. We do not store your full credit card number.</li>\r\n                    <li><strong>Communications:</strong> Messages sent through in-game chat, support tickets, and any correspondence with us.</li>\r\n                    <li><strong>User Content:</strong> Housing designs, trade listings, marketplace content, and other in-game creations.</li></ul>\r\n\r\n" +
        "                <h3>2.2 Information Collected Automatically</h3>\r\n                <ul><li><strong>Log Data:</strong> IP address, browser type, operating system, referring URLs, and timestamps of access.</li>\r\n                    <li><strong>Device Information:</strong> Device type, unique device identifiers, and hardware settings.</li>\r\n                    <li><strong>Usage Data:</strong> Pages visited, features used, gameplay statistics, and interaction patterns.</li>\r\n                    <li><strong>Cookies:</strong> Session cookies for authentication and preferences. See Section 7 for details.</li></ul>\r\n\r\n" +
        "                <h2>3. How We Use Your Information</h2>\r\n                <p>We use collected information to:</p>\r\n                <ul><li>Provide, maintain, and improve our Services</li>\r\n                    <li>Process transactions and send related information (receipts, confirmations)</li>\r\n                    <li>Authenticate users and maintain account security (including MFA)</li>\r\n                    <li>Enable social features (friends, chat, trading, organizations)</li>\r\n                    <li>Monitor and enforce our Terms of Service and community guidelines</li>\r\n                    <li>Detect, prevent, and address fraud, abuse, and security issues</li>\r\n                    <li>Send service-related notifications and updates</li>\r\n                    <li>Analyze usage patterns to improve user experience</li>\r\n                    <li>Comply with legal obligations</li></ul>\r\n\r\n" +
        "                <h2>4. How We Share Your Information</h2>\r\n                <p>We do not sell your personal information. We may share information in the following circumstances:</p>\r\n                <ul><li><strong>Service Providers:</strong> Third-party services that help us operate (AWS for infrastructure, Stripe for payments, Serilog for logging).</li>\r\n                    <li><strong>Other Players:</strong> Your username, profile, and in-game activity are visible to other players through social features, chat, and the marketplace.</li>\r\n                    <li><strong>Legal Requirements:</strong> When required by law, regulation, legal process, or governmental request.</li>\r\n                    <li><strong>Safety:</strong> To protect the rights, property, and safety of our users and the public.</li>\r\n                    <li><strong>Business Transfers:</strong> In connection with a merger, acquisition, or sale of assets.</li></ul>\r\n\r\n" +
        "                <h2>5. Data Retention</h2>\r\n                <p>We retain your personal information for as long as your account is active or as needed to provide Services. Specific retention periods:</p>\r\n                <ul><li><strong>Account Data:</strong> Retained until account deletion is requested.</li>\r\n                    <li><strong>Chat Messages:</strong> Retained for 90 days, then automatically deleted via TTL.</li>\r\n                    <li><strong>Login History:</strong> Retained for 90 days.</li>\r\n                    <li><strong>Transaction Records:</strong> Retained for 7 years as required by tax and financial regulations.</li>\r\n                    <li><strong>Support Tickets:</strong> Retained for 2 years after resolution.</li></ul>\r\n\r\n" +
        "                <h2>6. Your Rights</h2>\r\n                <p>Depending on your location, you may have the following rights:</p>\r\n                <ul><li><strong>Access:</strong> Request a copy of your personal data. Use the Data Export feature in your Security settings.</li>\r\n                    <li><strong>Correction:</strong> Update or correct inaccurate personal information through your account settings.</li>\r\n                    <li><strong>Deletion:</strong> Request deletion of your account and associated data through your Security settings.</li>\r\n                    <li><strong>Portability:</strong> Receive your data in a structured, machine-readable format (JSON export).</li>\r\n                    <li><strong>Objection:</strong> Object to certain processing of your personal data.</li>\r\n                    <li><strong>Restriction:</strong> Request restriction of processing in certain circumstances.</li></ul>\r\n                <p>To exercise any of these rights, visit the <a href=\"security\">Security</a> page in your account settings or contact us at <strong>service@studio.example</strong>.</p>\r\n\r\n" +
        "                <h2>7. Cookies and Tracking</h2>\r\n                <p>We use the following types of cookies:</p>\r\n                <ul><li><strong>Essential Cookies:</strong> Required for authentication, session management, and security. These cannot be disabled.</li>\r\n                    <li><strong>Preference Cookies:</strong> Store your settings such as theme preference and timezone.</li></ul>\r\n                <p>We do not use third-party advertising cookies or tracking pixels. We do not participate in ad networks or cross-site tracking.</p>\r\n\r\n" +
        "                <h2>8. Data Security</h2>\r\n                <p>We implement industry-standard security measures including:</p>\r\n                <ul><li>TLS/SSL encryption for all data in transit</li>\r\n                    <li>AWS Cognito for authentication with optional two-factor authentication (TOTP)</li>\r\n                    <li>Secure, httpOnly cookies for session management</li>\r\n                    <li>Rate limiting on all API endpoints</li>\r\n                    <li>Regular security audits and monitoring</li></ul>\r\n                <p>No method of transmission over the Internet is 100% secure. While we strive to protect your data, we cannot guarantee absolute security.</p>\r\n\r\n" +
        "                <h2>9. Children's Privacy</h2>\r\n                <p>Our Services are not intended for children under the age of 13. We do not knowingly collect personal information from children under 13. If you believe a child has provided us with personal information, please contact us and we will delete the information.</p>\r\n\r\n" +
        "                <h2>10. International Data Transfers</h2>\r\n                <p>Our Services are hosted in the United States (AWS us-east-2 region). If you access our Services from outside the United States, your information will be transferred to and processed in the United States. By using our Services, you consent to this transfer.</p>\r\n                <p>For users in the European Economic Area (EEA), we rely on Standard Contractual Clauses and legitimate interest as legal bases for data transfers.</p>\r\n\r\n" +
        "                <h2>11. Changes to This Policy</h2>\r\n                <p>We may update this Privacy Policy from time to time. We will notify you of material changes by posting the updated policy on this page and updating the \"Last updated\" date. Your continued use of the Services after changes constitutes acceptance of the updated policy.</p>\r\n\r\n" +
        "                <h2>12. Contact Us</h2>\r\n                <p>If you have questions about this Privacy Policy or our data practices, contact us at:</p>\r\n                <address><strong>Sample Studios LLC</strong><br>\r\n                    123 Example Street, Anytown, ST 00000<br>\r\n                    Email: <strong>service@studio.example</strong></address></div>";
}
