/*
 * Login response with user id, access token and refresh token.
 */
namespace ValbeLio.License.Contracts.Response;
public class LoginDataDto
{
    public int UserId { get; set; }
    public string Token { get; set; } = string.Empty;
    public Guid RefreshToken { get; set; }
}
