/*
 * Tests the client without a network: the test class is also the message handler, so every request
 * lands in SendAsync. That method records the auth header and body and answers with a body chosen
 * by request path. Each test fills in the answers and then checks the parsed results or the
 * recorded request.
 */
using System.Net;
using ValbeLio.License.Client;
using ValbeLio.License.Contracts;
using ValbeLio.License.Contracts.Request;
using Xunit;

namespace Client.Tests;
public class ClientTests : HttpMessageHandler
{
    private readonly Dictionary<string, string> _answers = [];
    private readonly ValbeLioLicenseClient _client;
    /// <summary>
    /// Holds the Authorization header and body of the last request, joined by a space, so tests can
    /// check what was sent.
    /// </summary>
    private string? _sent;

    public ClientTests()
    {
        _client = new ValbeLioLicenseClient(new HttpClient(this) { BaseAddress = new Uri("http://localhost/") }, new HttpResponseService());
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        _sent = $"{request.Headers.Authorization} {await (request.Content?.ReadAsStringAsync(ct) ?? Task.FromResult(""))}";
        // A path with no stored answer throws; the response keeps the default status 200 with
        // reason phrase OK.
        return new HttpResponseMessage { Content = new StringContent(_answers[request.RequestUri!.LocalPath]) };
    }

    [Fact]
    public async Task ReadsTheAccount()
    {
        _answers["/api/user"] = """{"result":{}}""";
        // Each list answer has one empty element, so each call should yield a single item.
        _answers["/api/licences"] = _answers["/api/sessions"] = """{"result":[{}]}""";
        Assert.NotNull((await _client.GetUserAsync()).Result);
        Assert.Single((await _client.GetLicencesAsync()).Result!);
        Assert.Single((await _client.GetActiveSessionsAsync()).Result!);
    }

    [Fact]
    public async Task HoldsALicence()
    {
        _answers["/api/licences/use"] = _answers["/api/licences/refresh"] = """{"result":{"token":"t1"}}""";
        _answers["/api/licences/free"] = """{"result":5}""";
        Assert.Equal("t1", (await _client.UseLicenceAsync(new UseLicenceRequest())).Result!.Token);
        Assert.Equal("t1", (await _client.RefreshSessionAsync(new RefreshLicenceDto())).Result!.Token);
        Assert.Equal(5, (await _client.FreeLicenceAsync(new FreeLicence())).Result);
    }

    [Fact]
    public async Task ABodyWithoutJsonComesBackAsError()
    {
        // An empty body cannot be parsed as JSON, so the result should be an error carrying the
        // reason phrase OK and status 200.
        _answers["/api/user"] = "";
        var result = await _client.GetUserAsync();
        Assert.Equal((ResultStatusEnum.ERROR, "OK", HttpStatusCode.OK), (result.ResultStatus, result.ErrorMessage, result.HttpStatusCode));
    }

    [Fact]
    public async Task SignsInAndKeepsTheSession()
    {
        var authentication = new UserAuthenticationService(_client, new LoginRequest());
        // This status is not treated as success, so the login leaves no session even though a
        // result is present.
        _answers["/api/login"] = """{"resultStatus":3,"result":{}}""";
        await authentication.LoginAsync();
        Assert.False(authentication.IsAuthenticated());
        _answers["/api/login"] = $$$"""{"resultStatus":1,"result":{"userId":7,"token":"t1","refreshToken":"{{{Guid.AllBitsSet}}}"}}""";
        _answers["/api/refresh-token"] = """{"resultStatus":1,"result":{"token":"t2"}}""";
        await authentication.LoginAsync();
        await authentication.RefreshTokenAsync();
        // The first refresh still carries the login token t1, and its body holds the user id 7 and
        // refresh token from the login.
        Assert.Equal((true, $$"""Bearer t1 {"refreshToken":"{{Guid.AllBitsSet}}","userId":7}"""), (authentication.IsAuthenticated(), _sent));
        await authentication.RefreshTokenAsync();
        // The successful refresh replaced the header, so the next request carries t2.
        Assert.StartsWith("Bearer t2 ", _sent);
    }
}
