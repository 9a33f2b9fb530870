/*
 * Holds a single address string. UserApi.GetUserAddress returns it, and UserEntity nests it.
 */
namespace GarvedexEntity
{
    public class AddressEntity
    {
        public string address { get; set; }
    }
}
