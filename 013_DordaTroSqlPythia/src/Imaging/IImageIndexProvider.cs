/*
 * Contract that maps a template name to an integer image index.
 */
namespace Imaging
{
    internal interface IImageIndexProvider
    {
        int GetImageIndex(string templateName);
    }
}
