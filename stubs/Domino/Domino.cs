// Stand-in for the Notes client's COM library (namespace Domino). The Notes client is a host
// program that is not rebuilt here: this reads a database file written as XML
// (<database><view><document><item/><attachment/></document></view></database>) and offers only
// the members that the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Domino
{
    public class NotesSession
    {
        /// <summary>The stand-in asks for no password.</summary>
        public void Initialize(string password)
        {
        }

        /// <summary>Opens a database file; a missing or damaged file throws.</summary>
        public NotesDatabase GetDatabase(string server, string file, bool createOnFail = false)
        {
            return new NotesDatabase(XDocument.Load(file).Root);
        }
    }

    public class NotesDatabase
    {
        private readonly List<NotesView> views;

        internal NotesDatabase(XElement root)
        {
            if (root == null || root.Name != "database")
                throw new InvalidDataException("Database is damaged or not a Notes database");
            Title = (string)root.Attribute("title") ?? "";
            views = root.Elements("view").Select(v => new NotesView(v)).ToList();
        }

        public string Title { get; private set; }

        /// <summary>The views as an object array, in file order.</summary>
        public object Views
        {
            get { return views.Cast<object>().ToArray(); }
        }

        public NotesView GetView(string name)
        {
            return views.FirstOrDefault(v => v.Name == name);
        }
    }

    public class NotesView
    {
        private readonly List<NotesDocument> documents;

        internal NotesView(XElement view)
        {
            Name = (string)view.Attribute("name") ?? "";
            IsCalendar = (bool?)view.Attribute("calendar") ?? false;
            documents = view.Elements("document").Select((d, i) => new NotesDocument(d, i)).ToList();
        }

        public string Name { get; private set; }

        public bool IsCalendar { get; private set; }

        public int EntryCount
        {
            get { return documents.Count; }
        }

        public NotesViewEntryCollection AllEntries
        {
            get { return new NotesViewEntryCollection(documents.Count); }
        }

        public NotesDocument GetFirstDocument()
        {
            return documents.FirstOrDefault();
        }

        /// <summary>The document after the given one, or null after the last.</summary>
        public NotesDocument GetNextDocument(NotesDocument document)
        {
            int next = document.Position + 1;
            return next < documents.Count ? documents[next] : null;
        }
    }

    public class NotesViewEntryCollection
    {
        internal NotesViewEntryCollection(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }

    public class NotesDocument
    {
        private readonly XElement document;

        internal NotesDocument(XElement document, int position)
        {
            this.document = document;
            Position = position;
        }

        internal int Position { get; private set; }

        public bool HasItem(string itemName)
        {
            return FindItem(itemName) != null;
        }

        /// <summary>
        /// The item's values as an object array: text as string, type="datetime" as DateTime and
        /// type="number" as double. A missing item gives one empty string, as in Notes.
        /// </summary>
        public object GetItemValue(string itemName)
        {
            XElement item = FindItem(itemName);
            if (item == null)
                return new object[] { "" };
            string type = (string)item.Attribute("type");
            IEnumerable<string> texts = item.Elements("value").Any() ? item.Elements("value").Select(v => v.Value) : new[] { item.Value };
            return texts.Select(t => type == "datetime" ? (object)DateTime.Parse(t, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : type == "number" ? (object)double.Parse(t, CultureInfo.InvariantCulture) : t).ToArray();
        }

        public bool HasEmbedded
        {
            get { return document.Elements("attachment").Any(); }
        }

        /// <summary>The file attachments as an object array of NotesEmbeddedObject.</summary>
        public object EmbeddedObjects
        {
            get { return document.Elements("attachment").Select(a => (object)new NotesEmbeddedObject(a)).ToArray(); }
        }

        private XElement FindItem(string itemName)
        {
            return document.Elements("item").FirstOrDefault(i => string.Equals((string)i.Attribute("name"), itemName, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class NotesEmbeddedObject
    {
        private readonly byte[] data;

        internal NotesEmbeddedObject(XElement attachment)
        {
            Name = (string)attachment.Attribute("name") ?? "";
            data = Convert.FromBase64String(attachment.Value.Trim());
        }

        public string Name { get; private set; }

        public int FileSize
        {
            get { return data.Length; }
        }

        /// <summary>Writes the attachment's bytes to the given path.</summary>
        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, data);
        }
    }
}
