/*
 * Envelope for every backend reply: code as a string such as "200" or "500", msg, and typed data.
 */
namespace GarvedexEntity
{
    public class RetEntity<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }
}
