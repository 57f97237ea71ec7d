/*
 * Describes a stored image: id, path, MIME type, name, and size kept as text.
 */
namespace DataEntites.Model.Utilities
{
    public class ImageLibraryDataModel
    {
        public long Id { get; set; }
        public string ImagePath { get; set; }
        public string MimeType { get; set; }
        public string Name { get; set; }
        public string Size { get; set; }
    }
}
