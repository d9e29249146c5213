namespace GalraTra
{
    /// <summary>
    /// String helpers for the file names shown in the main window and the status box.
    /// </summary>
    public static class str
    {
        /// <summary>
        /// Shortens a path to at most max characters by putting "..." in its middle, so that its
        /// start (drive, first folders) and its end (file name) stay readable.
        /// </summary>
        public static string TrimPath(int max, string path)
        {
            if (path == null) return "";
            if (path.Length <= max) return path;
            int keep = max - 3;
            return path.Substring(0, keep / 3) + "..." + path.Substring(path.Length - (keep - keep / 3));
        }
    }
}
