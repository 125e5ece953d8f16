/*
 * Renders a static legal page at /gdpr inside the landing layout. It sets the browser tab title,
 * prints a "Last updated" line from a single static constant, and then emits the whole compliance
 * text as one block of raw HTML. The text is laid out in numbered sections with tables, links and
 * contact blocks, all held in that one markup frame. The component keeps no state and has no
 * handlers, so every render builds the same tree apart from the culture-dependent month name in
 * the date line.
 */
using System;
using Solvilor.UI.Core.Components.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Solvilor.UI.Core.Components.Pages;

/// <summary>
/// The Layout attribute makes the router's RouteView wrap this page in LandingLayout instead of the
/// app's default layout.
/// </summary>
[Route("/gdpr")]
[Layout(typeof(LandingLayout))]
public class GdprCompliance : ComponentBase
{
    /// <summary>
    /// The date this page's text last changed; set it anew whenever the text is edited.
    /// </summary>
    private static readonly DateTime LastUpdated = new(2026, 8, 1);

    /// <summary>
    /// The tree is three nested divs forming a centered column that holds a heading, the date line
    /// and the HTML block. Nothing in it reads any field other than LastUpdated, and there are no
    /// event handlers, so the output changes only if the current culture does.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // PageTitle sends its content to the document's title element, so the browser tab shows
        // the given text while this page is displayed.
        builder.OpenComponent<PageTitle>(0);
        // The title is a RenderFragment lambda handed to PageTitle as ChildContent; the text is
        // added as plain content, so it is encoded rather than parsed as HTML.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "GDPR Compliance - Solvilor")));
        builder.CloseComponent();

        // Bootstrap classes: container py-5 pads the page, and row justify-content-center with
        // col-lg-8 centers a column eight of twelve grid units wide on large screens.
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "container py-5");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "row justify-content-center");
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "col-lg-8");
        // The heading is constant, so it is added as markup in one frame rather than built element
        // by element.
        builder.AddMarkupContent(10, "<h1 class=\"mb-2\">GDPR Compliance</h1>");

        // Unlike the heading, the date line is built from parts because one part is computed at
        // render time.
        builder.OpenElement(11, "p");
        builder.AddAttribute(12, "class", "text-muted mb-4");
        // AddContent encodes its text, so this string and the formatted date appear literally.
        builder.AddContent(13, "Last updated: ");
        // The month name follows the current culture, and the format gives the full month, the day
        // without a leading zero and a four-digit year.
        builder.AddContent(14, LastUpdated.ToString("MMMM d, yyyy"));
        // The paragraph closes here so the HTML block below sits beside it in the column, not
        // inside it.
        builder.CloseElement();

        // AddMarkupContent inserts the string as raw HTML with no encoding, so it must be
        // well-formed markup. The raw string literal strips indentation up to its closing quotes.
        // The relative links "security" and "settings" resolve against the document's base URI,
        // not against /gdpr. All wording, tables and contact details live only in this string, and
        // since it never changes between renders, the renderer finds nothing to diff in it.
        builder.AddMarkupContent(16, """
            <div class="legal-content"><h2>1. Overview</h2>
            <p>Caldenex Simulations LLC is committed to protecting the privacy and personal data of all users, including those in the European Economic Area (EEA) and the United Kingdom. This page outlines how we comply with the General Data Protection Regulation (GDPR) and related data protection laws.</p>
            <p>While Caldenex Simulations LLC is registered and operates in Exampletown, United States, we recognize and respect the data protection rights of users worldwide.</p>

            <h2>2. Data Controller</h2>
            <p>Caldenex Simulations LLC acts as the data controller for personal data collected through the Solvilor platform. For inquiries:</p>
            <address><strong>Caldenex Simulations LLC</strong><br>
            100 Example Street, Exampletown, EX 00000<br>
            Email: <strong>service@company.example</strong></address>

            <h2>3. Legal Bases for Processing</h2>
            <p>We process personal data under the following legal bases as defined by GDPR Article 6:</p>
            <div class="table-responsive"><table class="table table-sm"><thead><tr><th>Processing Activity</th>
            <th>Legal Basis</th></tr></thead>
            <tbody><tr><td>Account creation and authentication</td>
            <td>Contract performance (Art. 6(1)(b))</td></tr>
            <tr><td>Payment processing</td>
            <td>Contract performance (Art. 6(1)(b))</td></tr>
            <tr><td>In-game social features (chat, friends, trading)</td>
            <td>Contract performance (Art. 6(1)(b))</td></tr>
            <tr><td>Security monitoring and fraud prevention</td>
            <td>Legitimate interest (Art. 6(1)(f))</td></tr>
            <tr><td>Service improvement and analytics</td>
            <td>Legitimate interest (Art. 6(1)(f))</td></tr>
            <tr><td>Legal compliance and record keeping</td>
            <td>Legal obligation (Art. 6(1)(c))</td></tr></tbody></table></div>

            <h2>4. Your GDPR Rights</h2>
            <p>If you are in the EEA or UK, you have the following rights under GDPR:</p>

            <h3>4.1 Right of Access (Art. 15)</h3>
            <p>You have the right to obtain a copy of your personal data. Use the <strong>Export Your Data</strong> feature on the <a href="security">Security</a> page to download your data in JSON format.</p>

            <h3>4.2 Right to Rectification (Art. 16)</h3>
            <p>You can update your personal information at any time through your <a href="settings">Account Settings</a>.</p>

            <h3>4.3 Right to Erasure (Art. 17)</h3>
            <p>You can request deletion of your account and all associated personal data through the <strong>Delete Account</strong> option on the <a href="security">Security</a> page. Upon deletion:</p>
            <ul><li>Your account and profile are permanently removed from AWS Cognito</li>
            <li>Your user data is deleted from all DynamoDB tables</li>
            <li>Your preferences and settings are erased</li>
            <li>Chat messages are anonymized or deleted</li>
            <li>Transaction records may be retained as required by law (see Section 6)</li></ul>

            <h3>4.4 Right to Data Portability (Art. 20)</h3>
            <p>You can export your data in a structured, commonly used, machine-readable format (JSON) via the Security page.</p>

            <h3>4.5 Right to Restriction of Processing (Art. 18)</h3>
            <p>You may request that we restrict processing of your data in certain circumstances. Contact us at <strong>service@company.example</strong>.</p>

            <h3>4.6 Right to Object (Art. 21)</h3>
            <p>You have the right to object to processing based on legitimate interest. Contact us and we will review your request.</p>

            <h3>4.7 Right to Withdraw Consent</h3>
            <p>Where processing is based on consent, you may withdraw it at any time without affecting the lawfulness of processing prior to withdrawal.</p>

            <h2>5. Data Protection Measures</h2>
            <p>We implement appropriate technical and organizational measures to ensure data security:</p>
            <ul><li><strong>Encryption:</strong> TLS/SSL for all data in transit; encryption at rest for DynamoDB and S3 storage</li>
            <li><strong>Access Control:</strong> Role-based access control (RBAC) with four privilege levels</li>
            <li><strong>Authentication:</strong> AWS Cognito with JWT tokens and optional TOTP-based MFA</li>
            <li><strong>Session Security:</strong> httpOnly, secure cookies with automatic expiration</li>
            <li><strong>Rate Limiting:</strong> API endpoint rate limiting to prevent abuse</li>
            <li><strong>Audit Logging:</strong> Administrative actions are logged for accountability</li>
            <li><strong>Data Minimization:</strong> We collect only what is necessary for the Services</li></ul>

            <h2>6. Data Retention Periods</h2>
            <div class="table-responsive"><table class="table table-sm"><thead><tr><th>Data Type</th>
            <th>Retention Period</th>
            <th>Justification</th></tr></thead>
            <tbody><tr><td>Account information</td>
            <td>Until deletion requested</td>
            <td>Contract performance</td></tr>
            <tr><td>Chat messages</td>
            <td>90 days (TTL)</td>
            <td>Service operation</td></tr>
            <tr><td>Login history</td>
            <td>90 days (TTL)</td>
            <td>Security monitoring</td></tr>
            <tr><td>Activity feed</td>
            <td>90 days (TTL)</td>
            <td>Service operation</td></tr>
            <tr><td>Trade history</td>
            <td>1 year</td>
            <td>Dispute resolution</td></tr>
            <tr><td>Payment records</td>
            <td>7 years</td>
            <td>Legal obligation (tax law)</td></tr>
            <tr><td>Support tickets</td>
            <td>2 years after resolution</td>
            <td>Customer support quality</td></tr></tbody></table></div>

            <h2>7. International Data Transfers</h2>
            <p>Personal data is stored and processed in the United States (AWS us-east-2, Ohio region). For transfers from the EEA/UK to the US, we rely on:</p>
            <ul><li>EU-US Data Privacy Framework (where applicable)</li>
            <li>Standard Contractual Clauses (SCCs) as approved by the European Commission</li>
            <li>AWS's compliance with applicable data protection frameworks</li></ul>

            <h2>8. Sub-Processors</h2>
            <p>We use the following sub-processors who may process personal data:</p>
            <div class="table-responsive"><table class="table table-sm"><thead><tr><th>Sub-Processor</th>
            <th>Purpose</th>
            <th>Location</th></tr></thead>
            <tbody><tr><td>Amazon Web Services (AWS)</td>
            <td>Cloud infrastructure, authentication, database</td>
            <td>United States (us-east-2)</td></tr>
            <tr><td>Stripe</td>
            <td>Payment processing</td>
            <td>United States</td></tr></tbody></table></div>

            <h2>9. Data Breach Notification</h2>
            <p>In the event of a personal data breach that is likely to result in a risk to your rights and freedoms, we will:</p>
            <ul><li>Notify the relevant supervisory authority within 72 hours of becoming aware of the breach</li>
            <li>Notify affected users without undue delay if the breach is likely to result in a high risk</li>
            <li>Document all breaches and corrective actions taken</li></ul>

            <h2>10. Supervisory Authority</h2>
            <p>If you are in the EEA, you have the right to lodge a complaint with your local data protection supervisory authority. A list of EEA supervisory authorities is available at <strong>edpb.europa.eu</strong>.</p>

            <h2>11. Contact Us</h2>
            <p>For GDPR-related inquiries or to exercise your data protection rights:</p>
            <address><strong>Caldenex Simulations LLC — Data Protection</strong><br>
            100 Example Street, Exampletown, EX 00000<br>
            Email: <strong>service@company.example</strong></address>
            <p>We aim to respond to all data protection requests within 30 days.</p></div>
            """);

        // These three closes end the column, row and container divs, in reverse order of opening.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
