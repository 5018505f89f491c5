using System.Collections.Generic;

namespace Toolkits.DownloadHelper
{
    /// <summary>
    /// State shared by the downloaders: the uris that finished loading and the failure count.
    /// </summary>
    public class DownloadBase
    {
        protected static readonly List<string> loadedUri = new List<string>();

        public static int Error { get; protected set; }
    }
}
