/*
 * Picks the file reader whose listed extensions include the given file's extension, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RensaFen.DataAccess.LoadUrls
{
    public class UrlFileReaderFactory : IUrlFileReaderFactory
    {
        private readonly FileExtensionComparer _extensionComparer;
        private readonly IUrlFileReader[] _fileReaders;

        public UrlFileReaderFactory(IUrlFileReader[] fileReaders)
        {
            _fileReaders = fileReaders;
            _extensionComparer = new FileExtensionComparer();
        }

        public IUrlFileReader BuildFileReader(string fileName)
        {
            // GetExtension keeps the dot, so urls.XLSX gives ".XLSX", which matches ".xlsx".
            string extension = Path.GetExtension(fileName);
            // Single throws InvalidOperationException when no reader, or more than one, lists the
            // extension. A name without an extension gives "" and so throws too.
            return _fileReaders.Single(r => r.FileExtensions.Contains(extension, _extensionComparer));
        }

        private class FileExtensionComparer : EqualityComparer<string>
        {
            public override bool Equals(string x, string y)
            {
                return String.Compare(x, y, StringComparison.OrdinalIgnoreCase) == 0;
            }

            public override int GetHashCode(string obj)
            {
                if (obj == null)
                    return -1;

                return obj.GetHashCode();
            }
        }
    }
}
