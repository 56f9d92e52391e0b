using System.Net.Http.Json;
using System.Text.Json;
using ValbeLio.License.Contracts;

namespace ValbeLio.License.Client;
public class HttpResponseService : IHttpResponseService
{
    public async Task<ResultObject<T>?> ProcessResponse<T>(HttpResponseMessage response, CancellationToken ct = default)
    {
        try
        {
            var result = await response.Content.ReadFromJsonAsync<ResultObject<T>>(ct);
            if (result != null)
                result.HttpStatusCode = response.StatusCode;
            return result;
        }
        catch (JsonException)
        {
            return new ResultObject<T> { ResultStatus = ResultStatusEnum.ERROR, ErrorMessage = response.ReasonPhrase ?? string.Empty, HttpStatusCode = response.StatusCode };
        }
    }
}
