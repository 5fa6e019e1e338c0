namespace JalsaTia.Scripts
{
    /// <summary>
    /// The file extensions that ResTool.GetResPath takes as its suffix.
    /// </summary>
    public static class FileExtensionEnum
    {
        public const string png = "png";
    }
}
