// Plain stand-in for the mail library's PST files (namespace Aspose.Email.Storage.Pst). No served
// package writes PST files, so a "PST" here is a ZIP archive that holds the store's display name
// and each item at its folder's path, as the file this replacement writes for that kind of item.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Aspose.Email.Calendar;
using Aspose.Email.Contacts;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst.Exceptions;
using Aspose.Email.Tools;
using MimeKit;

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
        internal string DisplayName { get; private set; }

        internal bool Changed { get; set; }

        /// <summary>Records the name; the store writes it as "store.txt" when it closes.</summary>
        public void ChangeDisplayName(string displayName)
        {
            DisplayName = displayName;
            Changed = true;
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly string path;
        private readonly HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A folder of no store: adding to it throws.</summary>
        public FolderInfo()
        {
        }

        internal FolderInfo(PersonalStorage storage, string path)
        {
            this.storage = storage;
            this.path = path;
        }

        public FolderInfo AddSubFolder(string name)
        {
            return Storage.Folder(path + FileName(name) + "/");
        }

        /// <summary>Writes a contact as .vcf, an appointment as .ics and anything else as .eml.</summary>
        public void AddMapiMessageItem(IMapiMessageItem item)
        {
            IMapiMessageItem inner = item is MapiMessage ? ((MapiMessage)item).ToMapiMessageItem() : item;
            MapiContact contact = inner as MapiContact;
            MapiCalendar calendar = inner as MapiCalendar;
            string name = inner.Subject;
            if (contact != null && string.IsNullOrEmpty(name))
            {
                name = contact.NameInfo.DisplayName;
            }
            string extension = contact != null ? ".vcf" : calendar != null ? ".ics" : ".eml";
            string text = contact != null ? VCardWriter.Write(contact) : calendar != null ? IcsWriter.Write(calendar) : null;
            byte[] data = text != null ? new UTF8Encoding(false).GetBytes(text)
                : MimeWriter.ToBytes((item as MapiMessage ?? new MapiMessage(item)).ToMailMessage(null).Mime, NewLineFormat.Dos);
            Storage.Write(path + MimeWriter.Unique(names, FileName(string.IsNullOrEmpty(name) ? "(no subject)" : name) + extension), data);
        }

        public void AddMessage(MapiMessage message)
        {
            AddMapiMessageItem(message);
        }

        private PersonalStorage Storage
        {
            get
            {
                if (storage == null)
                {
                    throw new PstException("The folder belongs to no store.");
                }
                return storage;
            }
        }

        /// <summary>The name with characters that paths refuse replaced by '-', without edge dots.</summary>
        private static string FileName(string name)
        {
            string result = new string((name ?? "").Select(c => c < ' ' || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '-' : c).ToArray()).Trim(' ', '.');
            return result.Length > 100 ? result.Substring(0, 100) : result == "" ? "-" : result;
        }
    }

    public class PersonalStorage : IDisposable
    {
        private const string StoreEntry = "store.txt";
        private readonly Dictionary<string, FolderInfo> folders = new Dictionary<string, FolderInfo>();
        private readonly Dictionary<StandardIpmFolder, FolderInfo> predefined = new Dictionary<StandardIpmFolder, FolderInfo>();
        private string path;
        private ZipArchive zip;
        private bool disposed;

        public event StorageProcessedEventHandler StorageProcessed;

        public event ItemMovedEventHandler ItemMoved;

        /// <summary>Creates the ZIP archive that stands in for the store.</summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            PersonalStorage storage = new PersonalStorage();
            storage.zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create);
            storage.path = path;
            storage.Store = new StoreInfo();
            storage.RootFolder = new FolderInfo(storage, "");
            return storage;
        }

        public StoreInfo Store { get; private set; }

        public FolderInfo RootFolder { get; private set; }

        /// <summary>The archive; after a split it is opened again to take more entries.</summary>
        private ZipArchive Zip
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(path);
                }
                return zip ?? (zip = new ZipArchive(File.Open(path, FileMode.Open, FileAccess.ReadWrite), ZipArchiveMode.Update));
            }
        }

        /// <summary>The predefined folder of that kind, or null until it exists.</summary>
        public FolderInfo GetPredefinedFolder(StandardIpmFolder kind)
        {
            FolderInfo folder;
            return predefined.TryGetValue(kind, out folder) ? folder : null;
        }

        /// <summary>Creates the folder under the root, or gives the one of that kind made before.</summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder kind)
        {
            return GetPredefinedFolder(kind) ?? (predefined[kind] = RootFolder.AddSubFolder(name));
        }

        /// <summary>
        /// Writes the items again into numbered archives of at most size bytes in the folder,
        /// raising StorageProcessed for each archive and ItemMoved for each item.
        /// </summary>
        public void SplitInto(long size, string folder)
        {
            if (size <= 0)
            {
                throw new ArgumentOutOfRangeException("size");
            }
            Close();
            ZipArchive part = null;
            try
            {
                using (ZipArchive source = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry store = source.GetEntry(StoreEntry);
                    string partPath = null;
                    long used = 0;
                    int number = 0;
                    foreach (ZipArchiveEntry entry in source.Entries.Where(e => e != store && !e.FullName.EndsWith("/")))
                    {
                        if (part != null && used + entry.Length > size)
                        {
                            EndPart(part, partPath);
                            part = null;
                        }
                        if (part == null)
                        {
                            partPath = Path.Combine(folder, Path.GetFileNameWithoutExtension(path) + "_" + ++number + ".pst");
                            part = new ZipArchive(File.Create(partPath), ZipArchiveMode.Create);
                            used = 0;
                            if (store != null)
                            {
                                Copy(store, part);
                            }
                        }
                        Copy(entry, part);
                        used += entry.Length;
                        ItemMoved?.Invoke(this, new ItemMovedEventArgs());
                    }
                    if (part != null)
                    {
                        EndPart(part, partPath);
                    }
                }
            }
            finally
            {
                part?.Dispose();
            }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                Close();
                disposed = true;
            }
        }

        /// <summary>The folder at that path, made with its entry when new.</summary>
        internal FolderInfo Folder(string folderPath)
        {
            FolderInfo folder;
            if (!folders.TryGetValue(folderPath, out folder))
            {
                folders[folderPath] = folder = new FolderInfo(this, folderPath);
                Zip.CreateEntry(folderPath);
            }
            return folder;
        }

        internal void Write(string entryPath, byte[] data)
        {
            using (Stream stream = Zip.CreateEntry(entryPath).Open())
            {
                stream.Write(data, 0, data.Length);
            }
        }

        private void EndPart(ZipArchive part, string partPath)
        {
            part.Dispose();
            StorageProcessed?.Invoke(this, new StorageProcessedEventArgs { FileName = partPath });
        }

        private static void Copy(ZipArchiveEntry entry, ZipArchive target)
        {
            using (Stream from = entry.Open(), to = target.CreateEntry(entry.FullName).Open())
            {
                from.CopyTo(to);
            }
        }

        /// <summary>Writes the display name when it changed and closes the archive.</summary>
        private void Close()
        {
            if (Store.Changed)
            {
                if (Zip.Mode == ZipArchiveMode.Update)
                {
                    Zip.GetEntry(StoreEntry)?.Delete();
                }
                Write(StoreEntry, Encoding.UTF8.GetBytes(Store.DisplayName ?? ""));
                Store.Changed = false;
            }
            zip?.Dispose();
            zip = null;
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
