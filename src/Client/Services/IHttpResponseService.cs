/*
 * Contract turning an HTTP response into a nullable typed ResultObject.
 */
using ValbeLio.License.Contracts;

namespace ValbeLio.License.Client;
public interface IHttpResponseService
{
    Task<ResultObject<T>?> ProcessResponse<T>(HttpResponseMessage response, CancellationToken ct = default);
}
