/*
 * Signs in with the URL, user name and password from the first three arguments, prints the result,
 * then claims the licence key from the fourth argument for this machine and prints the outcome.
 */
#:property PublishAot=false
#:project ../src/Client/ValbeLio.License.Client.csproj
using ValbeLio.License.Client;
using ValbeLio.License.Contracts.Request;

var client = new ValbeLioLicenseClient(new HttpClient { BaseAddress = new Uri(args[0]) }, new HttpResponseService());
var login = await new UserAuthenticationService(client, new LoginRequest { UserName = args[1], Password = args[2] }).LoginAsync();
Console.WriteLine($"{login.ResultStatus} {login.ErrorMessage}");
// This call reuses the same client, so it carries the bearer token only if the login above
// succeeded.
var licence = await client.UseLicenceAsync(new UseLicenceRequest { LicenceKey = args[3], ClientId = Environment.MachineName });
Console.WriteLine($"{licence.ResultStatus} {licence.ErrorMessage}{licence.Result?.Token}");
