using ValbeLio.License.Contracts;
using System.Net.Http;

namespace ValbeLio.License.Client;
public interface IHttpResponseService
{
    Task<ResultObject<T>?> ProcessResponse<T>(HttpResponseMessage response, CancellationToken ct = default);
}
