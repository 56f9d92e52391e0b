/*
 * Request with the same licence key, client id and token shape as FreeLicence.
 */
namespace ValbeLio.License.Contracts.Request;
public class RefreshLicenceDto
{
    public string LicenceKey { get; set; } = string.Empty;
    public string ClientId { get; set; } = "";
    public string Token { get; set; } = "";
}
