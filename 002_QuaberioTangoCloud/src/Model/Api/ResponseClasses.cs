/*
 * Response wrappers: a generic data-plus-token pair, and APIResponse with a numeric status, a
 * message and untyped data, built through the OK and Error factories.
 */
namespace Quaberio.TangoCloud.Model.Api
{
    public class ObjetoTokenModel<T>
    {
        public ObjetoTokenModel()
        {

        }

        public T Data { get; set; }
        public string Token { get; set; }
    }


    public class APIResponse
    {
        const int STATUS_OK = 0;
        const int ERROR_LOGICO = 1;

        /// <summary>
        /// A response made with the default constructor has Status 1, so isOk stays false until
        /// Status is set to 0.
        /// </summary>
        public APIResponse()
        {
            Status = ERROR_LOGICO;
        }

        private APIResponse(int status, object data, string message)
        {
            this.Status = status;
            this.Data = data;
            this.Message = message;
        }
        public int Status { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
        /// <summary>
        /// True only when Status is 0. For example, Error(0, "x") would still read as ok, and
        /// Error("x") gives 1 and reads as not ok.
        /// </summary>
        public bool isOk
        {
            get
            {
                return Status == STATUS_OK;
            }
        }

        /// <summary>
        /// Sends null as data to the two-argument overload, so OK("done") gives Status 0, Data null
        /// and Message "done".
        /// </summary>
        public static APIResponse OK(string message = "")
        {
            return OK(null, message);
        }

        public static APIResponse Error(string message = "")
        {
            return Error(ERROR_LOGICO, message);
        }

        public static APIResponse OK(object data, string message)
        {
            return new APIResponse(STATUS_OK, data, message);
        }

        /// <summary>
        /// Data is always null on this path; only the OK overloads carry data.
        /// </summary>
        public static APIResponse Error(int status, string message)
        {
            return new APIResponse(status, null, message);
        }
    }
}
