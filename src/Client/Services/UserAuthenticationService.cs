/*
 * Keeps one user session on top of the licence client: login and refresh both pass their result
 * through one step that stores the returned session data and sets the bearer header on the
 * client's shared HttpClient.
 */
using System.Net.Http.Headers;
using ValbeLio.License.Contracts;
using ValbeLio.License.Contracts.Abstractions;
using ValbeLio.License.Contracts.Request;
using ValbeLio.License.Contracts.Response;

namespace ValbeLio.License.Client;
public class UserAuthenticationService : IUserAuthenticationService
{
    private readonly IValbeLioLicenseClient _client;
    private readonly LoginRequest _loginRequest;
    /// <summary>
    /// Stays null until the first successful login or refresh, so each getter falls back to an
    /// empty or zero default.
    /// </summary>
    private LoginDataDto? _loginData;

    public UserAuthenticationService(IValbeLioLicenseClient client, LoginRequest loginRequest)
    {
        _client = client;
        _loginRequest = loginRequest;
    }

    public Guid GetRefreshToken() => _loginData?.RefreshToken ?? Guid.Empty;
    public string GetToken() => _loginData?.Token ?? string.Empty;
    public int GetUserId() => _loginData?.UserId ?? 0;
    public bool IsAuthenticated() => _loginData != null;
    public async Task<ResultObject<LoginDataDto>> LoginAsync(CancellationToken ct = default) => KeepSession(await _client.LoginAsync(_loginRequest, ct));
    /// <summary>
    /// Sends the stored user id and refresh token, so before any successful login it sends 0 and an
    /// empty Guid.
    /// </summary>
    public async Task<ResultObject<LoginDataDto>> RefreshTokenAsync(CancellationToken ct = default) => KeepSession(await _client.RefreshTokenAsync(new RefreshTokenRequest(GetUserId(), GetRefreshToken()), ct));

    private ResultObject<LoginDataDto> KeepSession(ResultObject<LoginDataDto> result)
    {
        // A failed call keeps the previous session data and header, and a success replaces the
        // whole stored object rather than merging fields.
        if (result.ResultStatus == ResultStatusEnum.SUCCESS && result.Result != null)
        {
            _loginData = result.Result;
            // Set on the default headers, so every later request through this client carries the
            // token.
            _client.GetHttpClient().DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _loginData.Token);
        }
        return result;
    }
}
