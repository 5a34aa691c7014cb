/*
 * Declares ImageManager, a class with no members, state or behavior.
 */
namespace BraroVan
{
    public class ImageManager
    {
    }
}
