/*
 * Defines an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;




namespace BraroVan.ImageModel
{
    public class ImageLoader
    {
        public ImageLoader()
        {
        }
    }
}
