/*
 * Pairs a method name with an untyped parameter object for a call request.
 */
namespace ZaldaTo
{
    public class RequestModel
    {
        public string method { get; set; }
        public object param { get; set; }
    }
}
