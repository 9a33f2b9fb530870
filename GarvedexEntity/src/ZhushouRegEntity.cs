/*
 * Empty type with no members, so it carries no data of its own.
 */
namespace GarvedexEntity
{
    public class ZhushouRegEntity
    {
    }
}
