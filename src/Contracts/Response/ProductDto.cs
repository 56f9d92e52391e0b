/*
 * Identifies a product by number and name; the name defaults to empty.
 */
namespace ValbeLio.License.Contracts.Response;
public class ProductDto
{
    public int ProductId { get; set; }
    public string ProductName { get; set; } = string.Empty;
}
