/*
 * Login reply data from LoginApi. access_token is named to match the JSON key.
 */
namespace GarvedexEntity
{
    public class TokenEntity
    {
        public string access_token { get; set; }
    }
}
