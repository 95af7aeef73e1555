/*
 * Result envelopes. The base class carries a numeric code, a success flag and a message, and the
 * generic subclass adds a typed payload. A new instance starts as 200, "Ok" and true.
 */
namespace Pelremex.Entities.Basic.Response
{
	public class PelremexResponse<T> : PelremexResponse
	{
        public T ResponseObject { get; set; }
    }
    public class PelremexResponse
    {
        public PelremexResponse()
        {
            Code = 200;
            Message = "Ok";
            Status = true;
        }
        public int Code { get; set; }
        public bool Status { get; set; }
        public string Message { get; set; }

        public string IconByStatus
        {
            get
            {
                // Depends only on Status. Code and Message are not consulted, so setting Code to
                // an error value alone still gives "success".
                return Status ? "success" : "error";
            }
        }

    }
}
