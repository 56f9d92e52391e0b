/*
 * Wraps a service call outcome with status, optional result, error message and HTTP status code.
 */
using System.Net;

namespace ValbeLio.License.Contracts;
public enum ResultStatusEnum
{
    PENDING,
    SUCCESS,
    WARNING,
    ERROR
}

public class ResultObject<T>
{
    public ResultStatusEnum ResultStatus { get; set; }
    public T? Result { get; set; }
    public string ErrorMessage { get; set; }
    public HttpStatusCode HttpStatusCode { get; set; }


    /// <summary>
    /// New results start PENDING with an empty error message.
    /// </summary>
    public ResultObject()
    {
        ResultStatus = ResultStatusEnum.PENDING;
        ErrorMessage = string.Empty;
    }

}
