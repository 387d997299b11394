/*
 * Supplies a reader of UrlPairs for the named source file.
 */
namespace RensaFen.DataAccess.LoadUrls
{
    public interface IUrlFileReaderFactory
    {
        IUrlFileReader BuildFileReader(string fileName);
    }
}
