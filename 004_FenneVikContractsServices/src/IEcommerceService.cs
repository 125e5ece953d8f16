/*
 * Declares the shop contract: products, categories, orders and a cart. Products and categories can
 * be read, created, updated and deleted, and orders can be created, listed, read and cancelled.
 * Products, categories and orders are keyed by Guid, and listings take page and pageSize
 * parameters that default to 1 and 20. Every cart call except ClearCartAsync returns a CartDto.
 */
using FenneVik.Shared.DTOs.Ecommerce;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IEcommerceService
{
    // Products
    Task<ProductListResponse> GetProductsAsync(ProductType? type = null, int page = 1, int pageSize = 20);
    /// <summary>
    /// Listing by category takes a required category Guid instead of the optional ProductType
    /// filter.
    /// </summary>
    Task<ProductListResponse> GetProductsByCategoryAsync(Guid categoryId, int page = 1, int pageSize = 20);
    Task<ProductDto> GetProductByIdAsync(Guid productId);
    Task<ProductDto> CreateProductAsync(CreateProductRequest request);
    Task<ProductDto> UpdateProductAsync(Guid productId, UpdateProductRequest request);
    /// <summary>
    /// Image upload takes the raw stream with its file name and content type, and returns the
    /// ProductDto.
    /// </summary>
    Task<ProductDto> UploadProductImageAsync(Guid productId, Stream fileStream, string fileName, string contentType);
    Task DeleteProductAsync(Guid productId);

    // Categories
    Task<CategoryListResponse> GetCategoriesAsync();
    Task<CategoryDto> GetCategoryByIdAsync(Guid categoryId);
    Task<CategoryDto> CreateCategoryAsync(CreateCategoryRequest request);
    Task<CategoryDto> UpdateCategoryAsync(Guid categoryId, UpdateCategoryRequest request);
    Task DeleteCategoryAsync(Guid categoryId);

    // Orders
    Task<OrderDto> CreateOrderAsync(CreateOrderRequest request);
    Task<OrderListResponse> GetMyOrdersAsync(int page = 1, int pageSize = 20);
    Task<OrderDto> GetOrderByIdAsync(Guid orderId);
    /// <summary>
    /// Cancelling returns an OrderDto rather than nothing.
    /// </summary>
    Task<OrderDto> CancelOrderAsync(Guid orderId);

    // Cart
    Task<CartDto> GetCartAsync();
    Task<CartDto> AddToCartAsync(AddToCartRequest request);
    Task<CartDto> UpdateCartItemAsync(UpdateCartItemRequest request);
    /// <summary>
    /// Cart items are removed by product Guid, while adding and updating take request objects.
    /// </summary>
    Task<CartDto> RemoveFromCartAsync(Guid productId);
    Task ClearCartAsync();
}
