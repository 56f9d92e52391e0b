/*
 * Response returned when a licence is used or refreshed, carrying the session token, its expiry
 * and the assignment and package it covers.
 */
namespace ValbeLio.License.Contracts.Response;
public class LicenceTokenDto
{
    public DateTime ExpiryDate { get; set; }
    public DateTime CreateDate { get; set; }
    public DateTime ModifyDate { get; set; }
    public int ProductAssignmentId { get; set; }
    public int ProductPackageId { get; set; }
    public string? ClientId { get; set; } = string.Empty;
    public string LicenceKey { get; set; } = string.Empty;
    public string ProductPackageName { get; set; } = string.Empty;
    public string Token { get; set; } = string.Empty;
}
