namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// Only two orders are defined; Ascending is zero and the default.
    /// </summary>
    public enum SortDirection
    {
        Ascending,
        Descending
    }
}
