// Stand-in for the ValbeLio licence server: it refuses every request.
#:sdk Microsoft.NET.Sdk.Web
#:property PublishAot=false
#:project ../src/Contracts/ValbeLio.License.Contracts.csproj
using ValbeLio.License.Contracts;
using ValbeLio.License.Contracts.Exceptions;

var app = WebApplication.Create(args);
app.Run(context => Results.Json(new ResultObject<object> { ResultStatus = ResultStatusEnum.ERROR, ErrorMessage = new UserNotFoundException().Message }, statusCode: 401).ExecuteAsync(context));
app.Run();
