/*
 * Exception for an unknown user; the default message also covers a wrong password.
 */
namespace ValbeLio.License.Contracts.Exceptions;
public class UserNotFoundException : Exception
{
    public UserNotFoundException(string msg) : base(msg) { }
    public UserNotFoundException() : base("User not found or password is invalid!") { }
}
