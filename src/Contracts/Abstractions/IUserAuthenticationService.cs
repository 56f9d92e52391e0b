/*
 * Contract exposing the current user's token, refresh token, id and authentication state, plus
 * async login and token refresh.
 */
using ValbeLio.License.Contracts.Response;

namespace ValbeLio.License.Contracts.Abstractions;
public interface IUserAuthenticationService
{
    Guid GetRefreshToken();
    string GetToken();
    int GetUserId();
    bool IsAuthenticated();
    Task<ResultObject<LoginDataDto>> LoginAsync(CancellationToken ct = default);
    Task<ResultObject<LoginDataDto>> RefreshTokenAsync(CancellationToken ct = default);
}
