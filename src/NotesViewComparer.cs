using System;
using System.Collections.Generic;
using Domino;

namespace TeldeRen
{
    /// <summary>
    /// Orders views by name, so a parent such as "Projects" comes before its subfolder
    /// "Projects\2020" and GenerateTree finds the parent node first.
    /// </summary>
    public class NotesViewComparer : IComparer<NotesView>
    {
        public int Compare(NotesView x, NotesView y)
        {
            return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
