/*
 * Declares an empty class in the daldarel namespace, with no members.
 */
namespace daldarel
{
    public class LoadLightMap
    {
    }
}
