/*
 * Request to use a licence key for an assignment id and client.
 */
namespace ValbeLio.License.Contracts.Request;
public class UseLicenceRequest
{
    public string LicenceKey { get; set; } = string.Empty;
    public int AssignmentId { get; set; }
    public string ClientId { get; set; } = "";
}
