/*
 * Response describing one licence assigned to a user: key, enabled flag, validity window, product
 * package details, included products, quantities and the sessions currently active on it.
 */
namespace ValbeLio.License.Contracts.Response;
public class LicenseDto
{
    public List<ActiveSessionDto> ActiveSessions { get; set; } = new List<ActiveSessionDto>();
    public bool Enabled { get; set; }
    public string LicenseKey { get; set; } = string.Empty;
    public List<ProductDto> Products { get; set; } = new List<ProductDto>();
    public DateTime ValidFrom { get; set; }
    public DateTime ValidTo { get; set; }
    public int ProductPackageId { get; set; }
    public string ProductPackageName { get; set; } = string.Empty;
    public string ProductPackageNumber { get; set; } = string.Empty;
    public string ProductPackageDescription { get; set; } = string.Empty;
    public DateTime CreateDate { get; set; }
    public int UserId { get; set; }
    public int ProductPackageAssignmentId { get; set; }
    /// <summary>
    /// Total quantity, set against QuantityInUse below.
    /// </summary>
    public int Quantity { get; set; }
    public int QuantityInUse { get; set; }
}
