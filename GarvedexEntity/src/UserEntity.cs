/*
 * User profile returned by LoginApi.GetUserInfo and sent by UserApi.AddUser and SetPass. An empty
 * UserId makes AddUser choose POST over PUT, and userAddress nests an AddressEntity.
 */
namespace GarvedexEntity
{
    public class UserEntity
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Phonenumber { get; set; }
        public string Email { get; set; }
        public string CardID { get; set; }
        public string SfzzmUrl { get; set; }
        public string SfzfmUrl { get; set; }
        public string Password { get; set; }
        public AddressEntity userAddress { get; set; }
    }
}
