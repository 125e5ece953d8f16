#nullable enable

namespace Microsoft.Extensions.Validation.Embedded
{
    /// <summary>
    /// Attribute to indicate that a type must be validated when used in a validation context.
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    internal sealed class ValidatableTypeAttribute : global::System.Attribute
    {
    }
}
