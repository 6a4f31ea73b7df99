namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// Only two orders are defined; Asc is zero and the default.
    /// </summary>
    public enum SortDirection
    {
        Asc,
        Des
    }
}
