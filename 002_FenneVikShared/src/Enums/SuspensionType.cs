/*
 * Lists four suspension kinds, numbered from zero in declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum SuspensionType
{
    SocialBan,
    ChatBan,
    TradingBan,
    FullBan
}
