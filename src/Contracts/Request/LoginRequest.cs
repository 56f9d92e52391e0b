/*
 * Holds the credentials posted to the login endpoint; both default to empty.
 */
namespace ValbeLio.License.Contracts.Request;
public class LoginRequest
{
    public string UserName { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
