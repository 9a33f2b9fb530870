/*
 * Body for UserApi.ResetPsw, with four string fields.
 */
namespace GarvedexEntity
{
    public class UserPassEntity
    {
        public string userId { get; set; }
        public string phonenumber { get; set; }
        public string code { get; set; }
        public string password { get; set; }
    }
}
