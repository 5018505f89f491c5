namespace Toolkits.DownloadHelper
{
    /// <summary>
    /// Queue position of a download: the value over 4 is the fraction of the queue placed before it.
    /// </summary>
    public enum DownloadPriority
    {
        Highest = 0,
        High = 1,
        Normal = 2,
        Low = 3,
        Lowest = 4
    }
}
