/*
 * Serves a fixed Terms of Service page at /terms inside the landing layout. BuildRenderTree sets
 * the browser title, builds a centred Bootstrap column, prints the LastUpdated date and then
 * inserts the whole LegalContent string as raw HTML. Nothing is read from services or parameters,
 * so every visit renders the same markup apart from how the date is formatted for the current
 * culture.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Solvilor.UI.Core.Components.Layout;

namespace Solvilor.UI.Core.Components.Pages;

/// <summary>
/// The Route attribute registers the page with the router, and Layout wraps it in LandingLayout
/// instead of the router's default layout.
/// </summary>
[Route("/terms")]
[Layout(typeof(LandingLayout))]
public class TermsOfService : ComponentBase
{
    /// <summary>
    /// The date this page's text last changed; set it anew whenever the text is edited.
    /// </summary>
    private static readonly DateTime LastUpdated = new(2026, 8, 1);

    /// <summary>
    /// In a raw string literal, the indentation of the closing quotes is stripped from every line
    /// and quotes inside the HTML need no escaping. The text is rendered as markup rather than
    /// plain text, so every tag here becomes real DOM.
    /// </summary>
    private const string LegalContent = """
        <div class="legal-content"><h2>1. Acceptance of Terms</h2>
        <p>By accessing or using the Solvilor platform, website, applications, and related services (collectively, the "Services") operated by Caldenex Simulations LLC ("we," "our," or "us"), a company registered in Austin, Texas, United States, you agree to be bound by these Terms of Service ("Terms"). If you do not agree to these Terms, do not use our Services.</p>

        <h2>2. Eligibility</h2>
        <p>You must be at least 13 years old to use our Services. If you are under 18, you must have parental or guardian consent. By creating an account, you represent that you meet these age requirements.</p>

        <h2>3. Account Registration</h2>
        <ul><li>You must provide accurate and complete information when creating an account.</li>
            <li>You are responsible for maintaining the confidentiality of your account credentials.</li>
            <li>You are responsible for all activities that occur under your account.</li>
            <li>You must notify us immediately of any unauthorized use of your account.</li>
            <li>We reserve the right to require a registration key for account creation.</li>
            <li>One account per person. Creating multiple accounts may result in suspension.</li></ul>

        <h2>4. User Conduct</h2>
        <p>When using our Services, you agree not to:</p>
        <ul><li>Harass, bully, threaten, or intimidate other users</li>
            <li>Post or transmit content that is illegal, harmful, abusive, defamatory, or obscene</li>
            <li>Impersonate any person or entity</li>
            <li>Use cheats, exploits, bots, or unauthorized third-party software</li>
            <li>Attempt to gain unauthorized access to our systems or other users' accounts</li>
            <li>Interfere with or disrupt the Services or servers</li>
            <li>Engage in real-money trading (RMT) of in-game items or currency outside of official channels</li>
            <li>Manipulate the marketplace through price fixing, wash trading, or market manipulation</li>
            <li>Share, sell, or transfer your account to another person</li>
            <li>Use the Services for any commercial purpose without our prior written consent</li></ul>

        <h2>5. Virtual Items and Currency</h2>
        <ul><li>Virtual items, currency, and in-game assets are licensed to you, not sold. You do not own them.</li>
            <li>We reserve the right to modify, remove, or rebalance virtual items at any time for game health.</li>
            <li>Virtual items and currency have no real-world monetary value and cannot be exchanged for real currency.</li>
            <li>Trades and marketplace transactions between players are final once completed.</li>
            <li>We are not responsible for losses resulting from player-to-player trades.</li></ul>

        <h2>6. Purchases and Payments</h2>
        <ul><li>All purchases are processed through Stripe and are subject to Stripe's terms of service.</li>
            <li>Prices are listed in USD unless otherwise specified.</li>
            <li>Subscriptions renew automatically until cancelled. You may cancel at any time through your account settings.</li>
            <li>Refunds are handled on a case-by-case basis. Contact support for refund requests.</li>
            <li>We reserve the right to change pricing at any time, with notice for active subscriptions.</li></ul>

        <h2>7. User Content</h2>
        <p>You retain ownership of content you create (housing designs, chat messages, marketplace listings). By posting content through our Services, you grant us a non-exclusive, royalty-free, worldwide license to use, display, and distribute that content within the Services.</p>
        <p>You are solely responsible for your content. We may remove content that violates these Terms or our community guidelines.</p>

        <h2>8. Moderation and Enforcement</h2>
        <p>We reserve the right to:</p>
        <ul><li><strong>Warn</strong> users for minor violations</li>
            <li><strong>Mute</strong> users from chat channels (temporary or permanent)</li>
            <li><strong>Suspend</strong> users from specific features (chat, trading, social) or entirely</li>
            <li><strong>Freeze</strong> trading privileges for suspicious activity</li>
            <li><strong>Terminate</strong> accounts for severe or repeated violations</li></ul>
        <p>Moderation actions are at our sole discretion. You may appeal actions through the support ticket system.</p>

        <h2>9. Intellectual Property</h2>
        <p>All content, graphics, code, design, and trademarks associated with Solvilor are the property of Caldenex Simulations LLC or its licensors. You may not reproduce, distribute, or create derivative works without our express written permission.</p>

        <h2>10. Third-Party Services</h2>
        <p>Our Services integrate with third-party providers including:</p>
        <ul><li><strong>Amazon Web Services (AWS):</strong> Cloud infrastructure and authentication (Cognito)</li>
            <li><strong>Stripe:</strong> Payment processing</li></ul>
        <p>Your use of these services is subject to their respective terms and privacy policies.</p>

        <h2>11. Disclaimer of Warranties</h2>
        <p>THE SERVICES ARE PROVIDED "AS IS" AND "AS AVAILABLE" WITHOUT WARRANTIES OF ANY KIND, WHETHER EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, AND NON-INFRINGEMENT. WE DO NOT WARRANT THAT THE SERVICES WILL BE UNINTERRUPTED, ERROR-FREE, OR SECURE.</p>

        <h2>12. Limitation of Liability</h2>
        <p>TO THE MAXIMUM EXTENT PERMITTED BY APPLICABLE LAW, CALDENEX SIMULATIONS SHALL NOT BE LIABLE FOR ANY INDIRECT, INCIDENTAL, SPECIAL, CONSEQUENTIAL, OR PUNITIVE DAMAGES, INCLUDING BUT NOT LIMITED TO LOSS OF PROFITS, DATA, USE, OR GOODWILL, ARISING OUT OF OR IN CONNECTION WITH YOUR USE OF THE SERVICES.</p>
        <p>OUR TOTAL LIABILITY SHALL NOT EXCEED THE AMOUNT YOU PAID TO US IN THE TWELVE (12) MONTHS PRECEDING THE CLAIM.</p>

        <h2>13. Indemnification</h2>
        <p>You agree to indemnify, defend, and hold harmless Caldenex Simulations LLC and its officers, directors, employees, and agents from any claims, damages, losses, liabilities, and expenses (including attorneys' fees) arising out of your use of the Services, violation of these Terms, or infringement of any rights of a third party.</p>

        <h2>14. Governing Law and Jurisdiction</h2>
        <p>These Terms are governed by and construed in accordance with the laws of the State of Texas, United States, without regard to its conflict of law provisions. Any disputes arising under these Terms shall be subject to the exclusive jurisdiction of the courts located in the State of Texas.</p>

        <h2>15. Dispute Resolution</h2>
        <p>Before filing a legal claim, you agree to attempt to resolve disputes informally by contacting us at <strong>service@company.example</strong>. If a dispute cannot be resolved informally within 30 days, either party may pursue binding arbitration under the rules of the American Arbitration Association (AAA) in the State of Texas.</p>
        <p>You agree to waive any right to participate in a class action lawsuit or class-wide arbitration.</p>

        <h2>16. Termination</h2>
        <p>We may suspend or terminate your account at any time for violations of these Terms. You may terminate your account at any time through the Security settings page. Upon termination, your license to use the Services ceases, but provisions that by their nature should survive termination (including limitations of liability, indemnification, and dispute resolution) will remain in effect.</p>

        <h2>17. Changes to Terms</h2>
        <p>We reserve the right to modify these Terms at any time. Material changes will be communicated through the Services or via email. Your continued use of the Services after changes take effect constitutes acceptance of the modified Terms.</p>

        <h2>18. Contact Us</h2>
        <p>For questions about these Terms, contact us at:</p>
        <address><strong>Caldenex Simulations LLC</strong><br>
            100 Example Avenue, Springfield, TX 00000<br>
            Email: <strong>service@company.example</strong></address></div>
        """;

    /// <summary>
    /// Sequence numbers are fixed literals that rise through the method, which lets the diff match
    /// frames between renders. Each new frame needs its own distinct literal number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle takes its text from ChildContent, so the title is passed as a RenderFragment
        // attribute rather than as a string.
        builder.OpenComponent<PageTitle>(0);
        // The lambda writes into its own builder when PageTitle renders it, so sequence 2 there
        // lives in a separate frame list and does not clash with the numbers in this method.
        builder.AddAttribute(1, nameof(PageTitle.ChildContent),
            (RenderFragment)(title => title.AddContent(2, "Terms of Service - Solvilor")));
        builder.CloseComponent();

        // This is the outermost of three nested Bootstrap grid wrappers: a padded container, a row
        // that centres its child, and a column eight of twelve units wide from the large
        // breakpoint up.
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "container py-5");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "row justify-content-center");

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "col-lg-8");

        // The heading has no dynamic parts, so it goes in as a single markup frame.
        builder.AddMarkupContent(9, "<h1 class=\"mb-2\">Terms of Service</h1>");

        builder.OpenElement(10, "p");
        builder.AddAttribute(11, "class", "text-muted mb-4");
        // AddContent writes text that Blazor HTML-encodes, unlike the markup frames around it.
        builder.AddContent(12, "Last updated: ");
        // The "MMMM d, yyyy" format gives the full month name, the day without a leading zero and
        // a four-digit year. Month names follow the current culture, so a server or circuit with
        // another culture shows them in that language.
        builder.AddContent(13, LastUpdated.ToString("MMMM d, yyyy"));
        builder.CloseElement();

        // The string is inserted verbatim as HTML in one markup frame, and nothing in it is
        // encoded. Any edit to LegalContent must therefore stay well-formed markup meant for
        // display.
        builder.AddMarkupContent(14, LegalContent);

        // Closes the col-lg-8 column opened at sequence 7. Each CloseElement pairs with the most
        // recent open element.
        builder.CloseElement();
        // Closes the centring row opened at sequence 5.
        builder.CloseElement();
        // Closes the container opened at sequence 3. Dropping any of these three calls would leave
        // the element tree unbalanced.
        builder.CloseElement();
    }
}
