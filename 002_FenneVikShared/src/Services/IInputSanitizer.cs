/*
 * Declares two string-cleaning operations, general and plain text, for implementations to supply.
 */
using Ganss.Xss;

namespace FenneVik.Shared.Services;

public interface IInputSanitizer
{
    string Sanitize(string input);
    string SanitizePlainText(string input);
}
