#pragma warning restore 1591
namespace Solvilor.UI.Core
{
    #line hidden
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Web;
    using global::Solvilor.UI.Core;
    using global::Solvilor.UI.Core.Components;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.JSInterop;
    using Microsoft.AspNetCore.Components.Authorization;
    using FenneVik.Application.Theming;
    using FenneVik.Contracts;
    using FenneVik.Contracts.Events;
    using FenneVik.Contracts.Logging;
    using FenneVik.Contracts.Services;
    using FenneVik.Contracts.UI;
    using FenneVik.Domain.Entities;
    using FenneVik.Domain.Enums;
    using FenneVik.Shared.Common;
    using FenneVik.Shared.Constants;
    using FenneVik.Shared.DTOs.Api;
    using FenneVik.Shared.DTOs.Auth;
    using FenneVik.Shared.DTOs.Project;
    using FenneVik.Shared.DTOs.Release;
    using FenneVik.Shared.DTOs.Theme;
    using FenneVik.Shared.DTOs.Ticket;
    using Solvilor.UI.Core.Components.Layout;
    using Solvilor.UI.Core.Components.Shared;
    using Solvilor.UI.Core.Components.LandingPages.Home.Sections;
    using Solvilor.UI.Core.State;
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
#pragma warning restore 1591
