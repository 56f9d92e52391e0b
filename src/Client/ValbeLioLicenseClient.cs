/*
 * Wraps each licence server endpoint as a typed call that returns a result object. Every public
 * call goes through one GET or POST helper, which hands the raw response to the response service.
 * Non-success HTTP statuses do not throw; their bodies are parsed like any other. The HttpClient
 * is shared with callers, so headers set on it apply to all these calls.
 */
using System.Net.Http.Json;
using ValbeLio.License.Contracts;
using ValbeLio.License.Contracts.Abstractions;
using ValbeLio.License.Contracts.Request;
using ValbeLio.License.Contracts.Response;

namespace ValbeLio.License.Client;
public class ValbeLioLicenseClient : IValbeLioLicenseClient
{
    /// <summary>
    /// Paths are relative, so this client needs a BaseAddress; a base whose path lacks a trailing
    /// slash loses its last segment when combined.
    /// </summary>
    private readonly HttpClient _httpClient;
    private readonly IHttpResponseService _httpResponseService;

    public ValbeLioLicenseClient(HttpClient httpClient, IHttpResponseService httpResponseService)
    {
        _httpClient = httpClient;
        _httpResponseService = httpResponseService;
    }

    public Task<ResultObject<int>> FreeLicenceAsync(FreeLicence request, CancellationToken ct = default) => PostAsync<int>("api/licences/free", request, ct);
    public Task<ResultObject<List<ActiveSessionDto>>> GetActiveSessionsAsync(CancellationToken ct = default) => GetAsync<List<ActiveSessionDto>>("api/sessions", ct);
    /// <summary>
    /// Gives out the shared instance so that session handling can set its Authorization header.
    /// </summary>
    public HttpClient GetHttpClient() => _httpClient;
    public Task<ResultObject<List<LicenseDto>>> GetLicencesAsync(CancellationToken ct = default) => GetAsync<List<LicenseDto>>("api/licences", ct);
    public Task<ResultObject<UserDto>> GetUserAsync(CancellationToken ct = default) => GetAsync<UserDto>("api/user", ct);
    public Task<ResultObject<LoginDataDto>> LoginAsync(LoginRequest requestDto, CancellationToken ct = default) => PostAsync<LoginDataDto>("api/login", requestDto, ct);
    public Task<ResultObject<LicenceTokenDto>> RefreshSessionAsync(RefreshLicenceDto request, CancellationToken ct = default) => PostAsync<LicenceTokenDto>("api/licences/refresh", request, ct);
    public Task<ResultObject<LoginDataDto>> RefreshTokenAsync(RefreshTokenRequest requestDto, CancellationToken ct = default) => PostAsync<LoginDataDto>("api/refresh-token", requestDto, ct);
    public Task<ResultObject<LicenceTokenDto>> UseLicenceAsync(UseLicenceRequest request, CancellationToken ct = default) => PostAsync<LicenceTokenDto>("api/licences/use", request, ct);

    private async Task<ResultObject<T>> GetAsync<T>(string path, CancellationToken ct) => await ReadAsync<T>(await _httpClient.GetAsync(path, ct), ct);
    /// <summary>
    /// The request body is serialized with the web defaults of System.Net.Http.Json, which gives
    /// camelCase property names.
    /// </summary>
    private async Task<ResultObject<T>> PostAsync<T>(string path, object request, CancellationToken ct) => await ReadAsync<T>(await _httpClient.PostAsJsonAsync(path, request, ct), ct);
    /// <summary>
    /// A null result from the response service becomes an error carrying only the HTTP status code,
    /// so callers never get null.
    /// </summary>
    private async Task<ResultObject<T>> ReadAsync<T>(HttpResponseMessage response, CancellationToken ct) => await _httpResponseService.ProcessResponse<T>(response, ct) ?? new ResultObject<T> { ResultStatus = ResultStatusEnum.ERROR, HttpStatusCode = response.StatusCode };
}
