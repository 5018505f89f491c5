namespace Toolkits.Auxiliary
{
    /// <summary>
    /// How GetImage reads an image uri.
    /// </summary>
    public enum UriType
    {
        /// <summary>
        /// Absolute, or relative to the application.
        /// </summary>
        Default
    }
}
