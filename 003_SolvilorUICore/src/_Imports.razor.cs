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
    using FenneVik.Contracts;
    using FenneVik.Contracts.Services;
    using FenneVik.Shared.Constants;
    using FenneVik.Shared.DTOs.Auth;
    using Solvilor.UI.Core.Components.Layout;
    using Solvilor.UI.Core.Components.Shared;
    /// <summary>
    /// Usings declared inside the namespace block apply only within this file; the class holds no
    /// state, and its Execute method does nothing.
    /// </summary>
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
#pragma warning restore 1591
