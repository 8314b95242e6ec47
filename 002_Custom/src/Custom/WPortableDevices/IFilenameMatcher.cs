namespace Custom.WPortableDevices
{
    /// <summary>
    /// Checks a file name against a filter.
    /// </summary>
    public interface IFilenameMatcher
    {
        /// <summary>
        /// True when <c>filename</c> matches the filter <c>pattern</c>.
        /// </summary>
        bool IsMatch(string filename, string pattern);
    }
}
