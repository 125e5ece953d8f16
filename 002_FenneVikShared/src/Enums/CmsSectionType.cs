/*
 * Lists page section kinds, numbered from zero in declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum CmsSectionType
{
    Hero,
    Features,
    MediaGallery,
    About,
    CallToAction,
    RichText,
    NewsHighlights,
    Footer
}
