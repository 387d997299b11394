/*
 * Marks a class with the input file type it reads. Because AllowMultiple is set, one class can
 * carry several of these attributes.
 */
using System;

namespace RensaFen.DataAccess.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    sealed class FileTypeReaderAttribute : Attribute
    {
        readonly string _fileType;

        public FileTypeReaderAttribute(string fileType)
        {
            _fileType = fileType;
        }

        public string FileType { get { return _fileType; } }
    }
}
