namespace Google.Analytics.Model.Feeds
{
    /// <summary>
    /// An entry of a feed; AccountEntry and DataEntry derive from it.
    /// </summary>
    public abstract class Entry
    {
    }
}
