/*
 * Upload reply data, and OrderApi.UpdateOrderFj copies FilePath onto an order attachment.
 */
namespace GarvedexEntity
{
    public class FileEntity
    {
        public string FilePath { get; set; }
    }
}
