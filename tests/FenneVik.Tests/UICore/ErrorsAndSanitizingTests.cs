/*
 * Unit tests for UI Core helpers that need no gateway: the error handler's message mapping and
 * error classification, rich-content sanitising, role mapping from group names, and two components
 * rendered with bUnit. ErrorHandler and the static helpers are called directly with constructed
 * exceptions and inputs. PasswordRequirements and AppErrorBoundary are rendered in a bare
 * BunitContext with no app services. Every expected value is a fixed string or role, so any change
 * to user-facing wording or to role mapping shows up here.
 */
using System.Net;
using Bunit;
using FenneVik.Shared.DTOs.Auth;
using FenneVik.Shared.Enums;
using FenneVik.Shared.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Solvilor.UI.Core.Components.Auth;
using Solvilor.UI.Core.Components.Shared;
using Solvilor.UI.Core.Services;

namespace FenneVik.Tests.UICore;

public class ErrorHandlerTests
{
    private readonly ErrorHandler _handler = new();

    /// <summary>
    /// A status without its own message falls back to a generic text carrying the number, as 418
    /// shows.
    /// </summary>
    [Theory]
    [InlineData(HttpStatusCode.Unauthorized, "You are not authorized. Please sign in and try again.")]
    [InlineData(HttpStatusCode.NotFound, "The requested resource was not found.")]
    [InlineData(HttpStatusCode.ServiceUnavailable, "The service is temporarily unavailable. Please try again later.")]
    [InlineData(HttpStatusCode.GatewayTimeout, "The request timed out. Please try again later.")]
    [InlineData((HttpStatusCode)418, "An error occurred (HTTP 418). Please try again.")]
    public void Status_codes_map_to_their_messages(HttpStatusCode status, string expected) =>
        Assert.Equal(expected, _handler.FormatHttpError(new HttpRequestException("raw", null, status)));

    [Fact]
    public void Request_without_status_is_a_network_error()
    {
        // An HttpRequestException with no status code counts as a connection failure and gets the
        // connection message.
        var ex = new HttpRequestException("No such host");

        Assert.True(_handler.IsNetworkError(ex));
        Assert.Equal(
            "Unable to connect to the server. Please check your internet connection and try again.",
            _handler.FormatHttpError(ex));
    }

    [Fact]
    public void Network_check_counts_only_connection_failures_and_wrapped_timeouts()
    {
        // Cancellation and InvalidOperation count as network errors only when the inner exception
        // is a TimeoutException or SocketException. An HTTP failure with a status, even 502, does
        // not.
        Assert.True(_handler.IsNetworkError(new TaskCanceledException("t", new TimeoutException())));
        Assert.True(_handler.IsNetworkError(new InvalidOperationException("x", new System.Net.Sockets.SocketException())));
        Assert.False(_handler.IsNetworkError(new TaskCanceledException("user cancelled")));
        Assert.False(_handler.IsNetworkError(new InvalidOperationException("unknown")));
        Assert.False(_handler.IsNetworkError(new HttpRequestException("raw", null, HttpStatusCode.BadGateway)));
    }

    /// <summary>
    /// Empty or whitespace-only API messages become the generic text; anything else is shown as
    /// given.
    /// </summary>
    [Theory]
    [InlineData("", "An unexpected error occurred. Please try again.")]
    [InlineData("   ", "An unexpected error occurred. Please try again.")]
    [InlineData("Email already taken", "Email already taken")]
    public void Api_message_passes_through_unless_blank(string message, string expected) =>
        Assert.Equal(expected, _handler.FormatApiError(message));

    /// <summary>
    /// Only 401 and 403 are auth errors, and a missing status is not one.
    /// </summary>
    [Theory]
    [InlineData(HttpStatusCode.Unauthorized, true)]
    [InlineData(HttpStatusCode.Forbidden, true)]
    [InlineData(HttpStatusCode.NotFound, false)]
    [InlineData(null, false)]
    public void Auth_error_is_401_or_403(HttpStatusCode? status, bool expected) =>
        Assert.Equal(expected, _handler.IsAuthError(new HttpRequestException("raw", null, status)));
}

public class InputSanitizerTests
{
    /// <summary>
    /// Formatting tags survive, script elements and event-handler attributes are removed, and null
    /// becomes an empty string.
    /// </summary>
    [Theory]
    [InlineData("<p>Hi <strong>there</strong></p><script>alert(1)</script>", "<p>Hi <strong>there</strong></p>")]
    [InlineData("<p onclick=\"steal()\">Hi</p>", "<p>Hi</p>")]
    [InlineData(null, "")]
    public void Rich_content_keeps_formatting_and_drops_active_content(string? input, string expected) =>
        Assert.Equal(expected, InputSanitizer.SanitizeRichContent(input!));
}

public class UserRoleTests
{
    /// <summary>
    /// With no known group the result is Player. Among known groups the highest role wins, so
    /// Moderators plus Admins gives the admin role, not Moderator.
    /// </summary>
    [Theory]
    [InlineData(new string[0], UserRole.Player)]
    [InlineData(new[] { "Unknown", "Players" }, UserRole.Player)]
    [InlineData(new[] { "Moderators", "Admins" }, UserRole.SolvilorAdmin)]
    [InlineData(new[] { "SuperAdmins", "DevTeam" }, UserRole.SuperAdmin)]
    public void Highest_role_comes_from_known_groups(string[] groups, UserRole expected) =>
        Assert.Equal(expected, UserRoleExtensions.DetermineHighestRole(groups));

    /// <summary>
    /// Traced: Moderators gives Moderator, Admins and SolvilorAdmins both give the same admin role,
    /// which appears once, Bogus is dropped and Player is included. The result is three roles,
    /// highest first.
    /// </summary>
    [Fact]
    public void All_roles_are_distinct_highest_first_and_include_player() =>
        Assert.Equal(
            [UserRole.SolvilorAdmin, UserRole.Moderator, UserRole.Player],
            UserRoleExtensions.DetermineAllRoles(["Moderators", "Admins", "SolvilorAdmins", "Bogus"]));

    /// <summary>
    /// An undefined role value such as 99 maps back to the players group.
    /// </summary>
    [Theory]
    [InlineData(UserRole.SolvilorAdmin, "SolvilorAdmins")]
    [InlineData((UserRole)99, "Players")]
    public void Role_maps_back_to_its_cognito_group(UserRole role, string expected) =>
        Assert.Equal(expected, role.ToCognitoGroup());

    /// <summary>
    /// Holding SuperAdmin satisfies a ZooAdmin requirement, while Moderator does not.
    /// </summary>
    [Theory]
    [InlineData(UserRole.ZooAdmin, UserRole.ZooAdmin, true)]
    [InlineData(UserRole.Moderator, UserRole.ZooAdmin, false)]
    [InlineData(UserRole.SuperAdmin, UserRole.ZooAdmin, true)]
    public void Has_any_role_lets_super_admin_pass(UserRole held, UserRole required, bool expected) =>
        Assert.Equal(expected, new[] { held }.HasAnyRole(required));

    /// <summary>
    /// Player is below admin level; Moderator is the first role at it.
    /// </summary>
    [Theory]
    [InlineData(UserRole.Player, false)]
    [InlineData(UserRole.Moderator, true)]
    public void Admin_level_starts_at_moderator(UserRole role, bool expected) =>
        Assert.Equal(expected, role.IsAdminLevel());

    [Fact]
    public void User_roles_list_overrides_single_role()
    {
        // A Roles list, when set, is checked instead of the single role. Here the role is
        // Moderator but the list holds only Player, so HasRole(Moderator) turns false.
        var single = new UserInfo("1", "a@b.c", "u", "U", UserRole.Moderator, DateTimeOffset.UtcNow);
        var listed = single with { Roles = [UserRole.Player] };

        Assert.True(single.HasRole(UserRole.Moderator));
        Assert.False(listed.HasRole(UserRole.Moderator));
    }
}

public class PasswordRequirementsTests : BunitContext
{
    // Expected marks in display order: length, uppercase, lowercase, digit, special.
    [Theory]
    [InlineData("abc1", "--++-")]
    [InlineData("ABCDEFG ", "++--+")]
    [InlineData("Abcdefg1!", "+++++")]
    public void Each_rule_is_marked_met_or_unmet(string password, string marks)
    {
        // Traced: "abc1" has four characters with lowercase and a digit, giving --++-. "ABCDEFG "
        // reaches eight characters with uppercase and counts its space as special, giving ++--+.
        var cut = Render<PasswordRequirements>(ps => ps.Add(p => p.Password, password));

        var items = cut.FindAll("li");
        Assert.Equal(5, items.Count);
        for (var i = 0; i < 5; i++)
        {
            var met = marks[i] == '+';
            Assert.Equal(met ? "text-success" : "text-muted", items[i].ClassName);
            Assert.Equal(met ? "✓" : "•", items[i].QuerySelector("span")!.TextContent);
        }
        // IsValid is true only when no rule is unmet.
        Assert.Equal(!marks.Contains('-'), cut.Instance.IsValid);
    }
}

public class AppErrorBoundaryTests : BunitContext
{
    /// <summary>
    /// Fuse is a reference shared with the child, so flipping Blown after rendering changes what
    /// the next render of Fragile does.
    /// </summary>
    private sealed class Fuse { public bool Blown = true; }

    private sealed class Fragile : ComponentBase
    {
        [Parameter] public Fuse Fuse { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Fuse.Blown) throw new InvalidOperationException("boom");
            builder.AddMarkupContent(0, "<p class=\"child\">child ok</p>");
        }
    }

    [Fact]
    public void Shows_error_card_with_details_and_recovers_child()
    {
        var fuse = new Fuse();
        var cut = Render<AppErrorBoundary>(ps => ps.Add(p => p.ChildContent, (RenderFragment)(b =>
        {
            b.OpenComponent<Fragile>(0);
            b.AddComponentParameter(1, nameof(Fragile.Fuse), fuse);
            b.CloseComponent();
        })));

        Assert.Contains("Something went wrong", cut.Find(".card.border-danger").TextContent);
        // The outline button reveals the exception's type and message in the danger alert.
        cut.Find("button.btn-outline-secondary").Click();
        Assert.Contains("InvalidOperationException", cut.Find(".alert-danger").TextContent);
        Assert.Contains("boom", cut.Find(".alert-danger").TextContent);

        fuse.Blown = false;
        // With the fuse reset, the danger button recovers the boundary, which renders the child
        // again and removes the error card.
        cut.Find("button.btn-danger").Click();

        Assert.Equal("child ok", cut.Find("p.child").TextContent);
        Assert.Empty(cut.FindAll(".card"));
    }
}
