/*
 * Positional record holding one toast's Id, Message, ToastLevel Type and CreatedAt time.
 */
using System;
using Microsoft.AspNetCore.Components;

namespace Solvilor.UI.Core.Services;

public record Toast(string Id, string Message, ToastLevel Type, DateTimeOffset CreatedAt);
