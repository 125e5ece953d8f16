/*
 * Declares a currency wallet contract: reading the wallet and its paged, type-filterable
 * transaction history, buying coin packs, admin grants and deductions, and an economy overview.
 */
using FenneVik.Shared.DTOs.Payment;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface ICurrencyService
{
    Task<CurrencyWalletDto> GetWalletAsync();
    Task<CurrencyTransactionListResponse> GetTransactionsAsync(CurrencyType? type = null, int page = 1, int pageSize = 20);
    Task<List<CoinPackDto>> GetCoinPacksAsync();
    Task<PurchaseCoinsResponse> PurchaseCoinsAsync(PurchaseCoinsRequest request);
    /// <summary>
    /// Both admin adjustments return the resulting CurrencyWalletDto.
    /// </summary>
    Task<CurrencyWalletDto> AdminGrantCurrencyAsync(AdminCurrencyGrantRequest request);
    Task<CurrencyWalletDto> AdminDeductCurrencyAsync(AdminCurrencyDeductRequest request);
    Task<EconomyOverviewDto> GetEconomyOverviewAsync();
}
