namespace WindowsXAppRemover
{
    /// <summary>
    /// A mounted image, as Get-WindowsImage -Mounted lists it.
    /// </summary>
    public class mimage
    {
        public int ImageIndex { get; set; }
        public string MountStatus { get; set; }
        public string MountMode { get; set; }
        public string Path { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Apps provisioned in the image; counted only when its status is Ok.
        /// </summary>
        public int AppCount { get; set; }
    }
}
