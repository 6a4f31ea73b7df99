/*
 * Lists the metric identifiers a query can name, each tagged with a Group attribute that puts it
 * in one named category. Members of one category sit in one contiguous block.
 */
namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// Values are implicit and follow declaration order from zero, so Bounces is 0 and Visits is 8.
    /// Inserting or reordering members shifts every later value.
    /// </summary>
    public enum Metrics
    {
        [Group("Visitor")]
        Bounces,
        [Group("Visitor")]
        Entrances,
        [Group("Visitor")]
        Exits,
        [Group("Visitor")]
        NewVisits,
        [Group("Visitor")]
        PageViews,
        [Group("Visitor")]
        TimeOnPage,
        [Group("Visitor")]
        TimeOnSite,
        [Group("Visitor")]
        Visitors,
        [Group("Visitor")]
        Visits,

        /// <summary>
        /// The Visitor block holds nine members, so AdClicks, which opens the Campaign block, is 9.
        /// </summary>
        [Group("Campaign")]
        AdClicks,
        [Group("Campaign")]
        AdCost,
        [Group("Campaign")]
        CPC,
        [Group("Campaign")]
        CPM,
        [Group("Campaign")]
        CTR,
        [Group("Campaign")]
        Impressions,

        [Group("Content")]
        UniquePageviews,

        [Group("Ecommerce")]
        ItemRevenue,
        [Group("Ecommerce")]
        ItemQuality,
        [Group("Ecommerce")]
        TransactionRevenue,
        [Group("Ecommerce")]
        Transactions,
        [Group("Ecommerce")]
        TransactionShipping,
        [Group("Ecommerce")]
        TransactionTax,
        [Group("Ecommerce")]
        UniquePurchases,

        [Group("InternalSearch")]
        SearchDepth,
        [Group("InternalSearch")]
        SearchDuration,
        [Group("InternalSearch")]
        SearchExits,
        [Group("InternalSearch")]
        SearchRefinements,
        [Group("InternalSearch")]
        SearchUniques,
        [Group("InternalSearch")]
        SearchVisits,

        /// <summary>
        /// Goals one to four each get completions, starts and value members, and each of the three
        /// sets ends with an All member.
        /// </summary>
        [Group("Goals")]
        Goal1Completions,
        [Group("Goals")]
        Goal2Completions,
        [Group("Goals")]
        Goal3Completions,
        [Group("Goals")]
        Goal4Completions,
        [Group("Goals")]
        GoalCompletionsAll,
        [Group("Goals")]
        Goal1Starts,
        [Group("Goals")]
        Goal2Starts,
        [Group("Goals")]
        Goal3Starts,
        [Group("Goals")]
        Goal4Starts,
        [Group("Goals")]
        GoalStartsAll,
        [Group("Goals")]
        Goal1Value,
        [Group("Goals")]
        Goal2Value,
        [Group("Goals")]
        Goal3Value,
        [Group("Goals")]
        Goal4Value,
        [Group("Goals")]
        GoalValueAll,

        [Group("Events")]
        TotalEvents,
        [Group("Events")]
        UniqueEvents,
        /// <summary>
        /// EventValue is last, so members appended after it leave all existing values unchanged.
        /// </summary>
        [Group("Events")]
        EventValue
    }
}
