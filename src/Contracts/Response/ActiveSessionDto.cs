/*
 * Response describing one licence session: its client, token, validity and dates, plus the product
 * package assignment and products it belongs to.
 */
namespace ValbeLio.License.Contracts.Response;
public class ActiveSessionDto
{
    /// <summary>
    /// Nullable, unlike LoginDate and CreateDate, so a session may carry no expiry.
    /// </summary>
    public DateTime? ExpiryDate { get; set; }
    public DateTime LoginDate { get; set; }
    public string? ClientId { get; set; } = string.Empty;
    public string? Token { get; set; } = string.Empty;
    public bool IsValid { get; set; }
    public DateTime CreateDate { get; set; }
    public int CustomerProductPackageAssignmentId { get; set; }
    public string? LicenseKey { get; set; } = string.Empty;
    public int ProductPackageId { get; set; }
    public List<ProductDto> Products { get; set; } = new List<ProductDto>();
    public string ProductPackageName { get; set; } = string.Empty;
}
