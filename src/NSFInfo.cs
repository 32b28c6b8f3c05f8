namespace TeldeRen
{
    /// <summary>
    /// The tag of every folder node: the NSF file the node belongs to and the folder title. The
    /// root node and the "Folders" and "To do's" containers carry a null Title.
    /// </summary>
    public class NSFInfo
    {
        public string File { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Gives File, so a notebook is told by Node.Tag.ToString().Contains("notebook").
        /// </summary>
        public override string ToString()
        {
            return File;
        }
    }
}
