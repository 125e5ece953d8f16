/*
 * Defines currency kinds and currency transaction kinds, numbered from zero in order.
 */
namespace FenneVik.Shared.Enums;

public enum CurrencyType
{
    Premium,
    Soft
}

public enum CurrencyTransactionType
{
    Purchase,
    Grant,
    Deduct,
    CraftingReward,
    TradeCompletion,
    DailyLogin,
    Achievement,
    MarketplacePurchase,
    CraftingFee,
    StorePurchase,
    Refund
}
