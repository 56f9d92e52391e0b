/*
 * Request pairing a user id with its refresh token; with no parameterless constructor, both must
 * be passed when it is created.
 */
namespace ValbeLio.License.Contracts.Request;
public class RefreshTokenRequest
{
    public Guid RefreshToken { get; set; }
    public int UserId { get; set; }
    public RefreshTokenRequest(int userId, Guid refreshToken)
    {
        UserId = userId;
        RefreshToken = refreshToken;
    }

}
