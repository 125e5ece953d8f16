/*
 * Turns HTTP failures and API error text into messages for users and classifies exceptions as
 * network or auth failures. FormatHttpError prefers a known status code, falls back to
 * IsNetworkError when no code is present, and otherwise returns a generic message.
 */
using System.Net;

namespace Solvilor.UI.Core.Services;

public class ErrorHandler
{
    public string FormatHttpError(HttpRequestException ex)
    {
        if (ex.StatusCode.HasValue)
        {
            // Codes not listed show their number; for example, 418 gives "An error occurred (HTTP
            // 418). Please try again." Codes 502 and 503 share one message.
            return ex.StatusCode.Value switch
            {
                HttpStatusCode.BadRequest => "The request was invalid. Please check your input and try again.",
                HttpStatusCode.Unauthorized => "You are not authorized. Please sign in and try again.",
                HttpStatusCode.Forbidden => "You do not have permission to perform this action.",
                HttpStatusCode.NotFound => "The requested resource was not found.",
                HttpStatusCode.Conflict => "A conflict occurred. The resource may have been modified by someone else.",
                HttpStatusCode.TooManyRequests => "Too many requests. Please wait a moment and try again.",
                HttpStatusCode.InternalServerError => "A server error occurred. Please try again later.",
                HttpStatusCode.BadGateway => "The service is temporarily unavailable. Please try again later.",
                HttpStatusCode.ServiceUnavailable => "The service is temporarily unavailable. Please try again later.",
                HttpStatusCode.GatewayTimeout => "The request timed out. Please try again later.",
                _ => $"An error occurred (HTTP {(int)ex.StatusCode.Value}). Please try again."
            };
        }

        if (IsNetworkError(ex))
        {
            return "Unable to connect to the server. Please check your internet connection and try again.";
        }

        return "An unexpected error occurred. Please try again.";
    }

    /// <summary>
    /// Null, empty and whitespace-only text all give the generic message, and any other text is
    /// returned unchanged.
    /// </summary>
    public string FormatApiError(string apiMessage)
    {
        if (string.IsNullOrWhiteSpace(apiMessage))
            return "An unexpected error occurred. Please try again.";

        return apiMessage;
    }

    /// <summary>
    /// A TaskCanceledException counts only when it wraps a TimeoutException, the form an HttpClient
    /// timeout takes, so plain cancellation does not count. Only one level of InnerException is
    /// checked.
    /// </summary>
    public bool IsNetworkError(Exception ex) =>
        ex is HttpRequestException { StatusCode: null } ||
        ex is System.Net.Sockets.SocketException ||
        (ex is TaskCanceledException && ex.InnerException is TimeoutException) ||
        ex.InnerException is System.Net.Sockets.SocketException ||
        ex.InnerException is HttpRequestException;

    /// <summary>
    /// Only 401 and 403 count. An exception with no status code, or of any other type, gives false.
    /// </summary>
    public bool IsAuthError(Exception ex) =>
        ex is HttpRequestException { StatusCode: HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden };
}
