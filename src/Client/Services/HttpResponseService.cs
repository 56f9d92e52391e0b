/*
 * Turns an HTTP response into a result object by reading the JSON body, and the HTTP status code
 * is then copied onto that result.
 */
using System.Net.Http.Json;
using System.Text.Json;
using ValbeLio.License.Contracts;

namespace ValbeLio.License.Client;
public class HttpResponseService : IHttpResponseService
{
    public async Task<ResultObject<T>?> ProcessResponse<T>(HttpResponseMessage response, CancellationToken ct = default)
    {
        ResultObject<T>? result;
        try
        {
            result = await response.Content.ReadFromJsonAsync<ResultObject<T>>(ct);
        }
        catch (JsonException)
        {
            // A body that is not valid JSON, such as an empty one, becomes an error whose message
            // is the reason phrase.
            result = new ResultObject<T> { ResultStatus = ResultStatusEnum.ERROR, ErrorMessage = response.ReasonPhrase ?? string.Empty };
        }
        // A body of JSON null leaves the result null, so nothing is set here and the caller must
        // handle null.
        result?.HttpStatusCode = response.StatusCode;
        return result;
    }
}
