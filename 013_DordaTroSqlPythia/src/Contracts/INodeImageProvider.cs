/*
 * Contract exposing a child-node visibility flag and an image index lookup by template name.
 */
namespace Contracts
{
    internal interface INodeImageProvider
    {
        bool ShowChildNodes
        {
            get;
        }

        int GetImageIndex(string templateName);
    }
}
