/*
 * Starts as a failure, with ErrorCode 404 and Status 0, until an SOF_ operation succeeds and sets
 * Status 1 and ErrorCode 0.
 */
namespace ZaldaTo
{
    public class ReturnModel
    {
        public ReturnModel()
        {
            ErrorCode = 404;
            Status = 0;
            ErrorMsg = "";
        }
        public int ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
        public object Result { get; set; }
        public int Status { get; set; }

    }
}
