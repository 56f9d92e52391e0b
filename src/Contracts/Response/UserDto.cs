/*
 * Identifies a user by number and name; the name defaults to empty.
 */
namespace ValbeLio.License.Contracts.Response;
public class UserDto
{
    public int UserId { get; set; }
    public string UserName { get; set; } = string.Empty;
}
