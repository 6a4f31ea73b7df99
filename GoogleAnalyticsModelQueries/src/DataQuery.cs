using System;
using System.Collections.Generic;

namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// A query for the data of one profile over a date window.
    /// </summary>
    public class DataQuery
    {
        /// <summary>
        /// Creates the query; any list and the filter may be null.
        /// </summary>
        public DataQuery(AuthState state, string accountID, DateTime startDate, DateTime stopDate,
                    IList<Metrics> metrics, IList<Dimensions> dimensions, IList<Order> order, string filter)
        {
            this.State = state;
            this.AccountID = accountID;
            this.StartDate = startDate;
            this.StopDate = stopDate;
            this.Metrics = metrics;
            this.Dimensions = dimensions;
            this.Order = order;
            this.Filter = filter;
        }

        /// <summary>
        /// Gets the sign-in state the query runs under.
        /// </summary>
        public AuthState State { get; private set; }

        /// <summary>
        /// Gets the profile's table id, such as ga:1234.
        /// </summary>
        public string AccountID { get; private set; }

        /// <summary>
        /// Gets the first day of the window.
        /// </summary>
        public DateTime StartDate { get; private set; }

        /// <summary>
        /// Gets the last day of the window.
        /// </summary>
        public DateTime StopDate { get; private set; }

        /// <summary>
        /// Gets the metrics to sum.
        /// </summary>
        public IList<Metrics> Metrics { get; private set; }

        /// <summary>
        /// Gets the dimensions to group by.
        /// </summary>
        public IList<Dimensions> Dimensions { get; private set; }

        /// <summary>
        /// Gets the sort order of the rows.
        /// </summary>
        public IList<Order> Order { get; private set; }

        /// <summary>
        /// Gets the filter expression, such as ga:country==Norway.
        /// </summary>
        public string Filter { get; private set; }
    }
}
