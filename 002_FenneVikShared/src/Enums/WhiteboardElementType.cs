/*
 * Lists whiteboard element kinds, which System.Text.Json writes as names, not numbers.
 */
using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum WhiteboardElementType
{
    Rectangle,
    Circle,
    Line,
    Arrow,
    Text,
    StickyNote,
    Freehand,
    Image
}
