/*
 * Nests the LoginType enum, with two values: Pass = 0 and YZM = 1.
 */
namespace GarvedexEntity
{
    public class EnumEntity
    {
        public enum LoginType
        {
            Pass,
            YZM
        }
    }
}
