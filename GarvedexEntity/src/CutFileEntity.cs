/*
 * Declares an empty class with no members.
 */
namespace GarvedexEntity
{
    public class CutFileEntity
    {
    }
}
