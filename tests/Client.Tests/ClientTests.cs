using System.Net;
using ValbeLio.License.Client;
using ValbeLio.License.Contracts;
using ValbeLio.License.Contracts.Request;
using Xunit;

namespace Client.Tests;
public class ClientTests : HttpMessageHandler
{
    private readonly Queue<string> _answers = new Queue<string>();
    private readonly List<(string Path, string? Token, string Body)> _sent = new();
    private readonly ValbeLioLicenseClient _client;
    private HttpStatusCode _status = HttpStatusCode.OK;

    public ClientTests()
    {
        _client = new ValbeLioLicenseClient(new HttpClient(this) { BaseAddress = new Uri("http://licence.test/") }, new HttpResponseService());
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        _sent.Add((request.RequestUri!.AbsolutePath, request.Headers.Authorization?.Parameter, request.Content == null ? "" : await request.Content.ReadAsStringAsync(ct)));
        return new HttpResponseMessage(_status) { Content = new StringContent(_answers.Dequeue()) };
    }

    private void Answer(string result) => _answers.Enqueue($$"""{"resultStatus":1,"result":{{result}}}""");

    [Fact]
    public async Task ReadsTheAccount()
    {
        Answer("""{"userName":"ann"}""");
        Answer("""[{"licenseKey":"K"}]""");
        Answer("""[{"clientId":"pc"}]""");
        Assert.Equal("ann", (await _client.GetUserAsync()).Result!.UserName);
        Assert.Equal("K", (await _client.GetLicencesAsync()).Result!.Single().LicenseKey);
        Assert.Equal("pc", (await _client.GetActiveSessionsAsync()).Result!.Single().ClientId);
        Assert.Equal(["/api/user", "/api/licences", "/api/sessions"], _sent.Select(s => s.Path));
    }

    [Fact]
    public async Task HoldsALicence()
    {
        Answer("""{"token":"t1"}""");
        Answer("""{"token":"t2"}""");
        Answer("5");
        var used = await _client.UseLicenceAsync(new UseLicenceRequest { LicenceKey = "K" });
        var refreshed = await _client.RefreshSessionAsync(new RefreshLicenceDto { Token = used.Result!.Token });
        Assert.Equal(5, (await _client.FreeLicenceAsync(new FreeLicence { Token = refreshed.Result!.Token })).Result);
        Assert.Equal(["/api/licences/use", "/api/licences/refresh", "/api/licences/free"], _sent.Select(s => s.Path));
        Assert.Equal("""{"licenceKey":"","clientId":"","token":"t2"}""", _sent[2].Body);
    }

    [Theory]
    [InlineData("""{"resultStatus":3,"errorMessage":"denied"}""", "denied")]
    [InlineData("", "Unauthorized")]
    public async Task ARefusalComesBackAsError(string body, string message)
    {
        _status = HttpStatusCode.Unauthorized;
        _answers.Enqueue(body);
        var result = await _client.GetUserAsync();
        Assert.Equal((ResultStatusEnum.ERROR, message, HttpStatusCode.Unauthorized), (result.ResultStatus, result.ErrorMessage, result.HttpStatusCode));
    }

    [Fact]
    public async Task SignsInAndKeepsTheSession()
    {
        var refreshToken = Guid.NewGuid();
        var authentication = new UserAuthenticationService(_client, new LoginRequest { UserName = "ann", Password = "pw" });
        _answers.Enqueue("""{"resultStatus":3}""");
        Answer($$"""{"userId":7,"token":"t1","refreshToken":"{{refreshToken}}"}""");
        Answer("""{"token":"t2"}""");
        _answers.Enqueue("{}");
        await authentication.LoginAsync();
        Assert.False(authentication.IsAuthenticated());
        await authentication.LoginAsync();
        await authentication.RefreshTokenAsync();
        await _client.GetUserAsync();
        Assert.True(authentication.IsAuthenticated());
        Assert.Equal(("/api/login", null, """{"userName":"ann","password":"pw"}"""), _sent[1]);
        Assert.Equal(("/api/refresh-token", "t1", $$"""{"refreshToken":"{{refreshToken}}","userId":7}"""), _sent[2]);
        Assert.Equal("t2", _sent[3].Token);
    }
}
