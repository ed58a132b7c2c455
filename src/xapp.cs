namespace WindowsXAppRemover
{
    /// <summary>
    /// An app package as the app lists show it.
    /// </summary>
    public class xapp
    {
        public string name;
        public string pack;

        /// <summary>
        /// Shown in the lists (DisplayMember) and used to sort them.
        /// </summary>
        public string shortname { get; set; }

        /// <summary>
        /// Sets shortname to the name without its publisher prefix, up to and including the first
        /// '.': "Microsoft.WindowsCalculator" gives "WindowsCalculator". A name without '.' stays
        /// whole.
        /// </summary>
        public void createshortname()
        {
            shortname = name.Substring(name.IndexOf('.') + 1);
        }
    }
}
