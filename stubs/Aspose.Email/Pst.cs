// Plain stand-in for the mail library's PST files (namespace Aspose.Email.Storage.Pst). No served
// package writes PST files, so a "PST" here is a ZIP archive that holds the store's display name
// and each item at its folder's path, as the file this replacement writes for that kind of item.
using System;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public enum StandardIpmFolder
    {
        Appointments,
        Contacts,
        Notes,
        Tasks
    }

    public class StorageProcessedEventArgs : EventArgs
    {
        public string FileName { get; set; }
    }

    public class ItemMovedEventArgs : EventArgs
    {
    }

    public delegate void StorageProcessedEventHandler(object sender, StorageProcessedEventArgs e);

    public delegate void ItemMovedEventHandler(object sender, ItemMovedEventArgs e);

    public class StoreInfo
    {
        public void ChangeDisplayName(string displayName)
        {
            throw new NotImplementedException();
        }
    }

    public class FolderInfo
    {
        public FolderInfo AddSubFolder(string name)
        {
            throw new NotImplementedException();
        }

        public void AddMapiMessageItem(IMapiMessageItem item)
        {
            throw new NotImplementedException();
        }

        public void AddMessage(MapiMessage message)
        {
            throw new NotImplementedException();
        }
    }

    public class PersonalStorage : IDisposable
    {
        public event StorageProcessedEventHandler StorageProcessed;

        public event ItemMovedEventHandler ItemMoved;

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            throw new NotImplementedException();
        }

        public StoreInfo Store { get; private set; }

        public FolderInfo RootFolder { get; private set; }

        /// <summary>The predefined folder of that kind, or null until it exists.</summary>
        public FolderInfo GetPredefinedFolder(StandardIpmFolder kind)
        {
            throw new NotImplementedException();
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder kind)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the items again into numbered archives of at most size bytes in the folder,
        /// raising StorageProcessed for each archive and ItemMoved for each item.
        /// </summary>
        public void SplitInto(long size, string folder)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
        }
    }
}

namespace Aspose.Email.Storage.Pst.Exceptions
{
    /// <summary>Raised when the stand-in cannot write a store.</summary>
    public class PstException : Exception
    {
        public PstException(string message) : base(message)
        {
        }
    }
}
