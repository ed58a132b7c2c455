namespace WindowsXAppRemover
{
    /// <summary>
    /// One image inside an image file, as Get-WindowsImage -ImagePath lists it.
    /// </summary>
    public class imginwim
    {
        public int index { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}
