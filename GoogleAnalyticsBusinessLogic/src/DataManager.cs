/*
 * Fetches account and report data through an injected data-access object after making sure the
 * caller's auth state carries a token. Each public method passes the state by ref to VerifyState,
 * which swaps in the result of Authenticate when the token is null or empty, so the caller keeps
 * the refreshed state for later calls. The method then builds a query from the state and
 * arguments, sends it to the matching feed method and copies the feed's entries into a new list.
 */
using System;
using System.Collections.Generic;

using Google.Analytics.BusinessLogic.IDataAccess;
using Google.Analytics.Model;
using Google.Analytics.Model.Feeds;
using Google.Analytics.Model.Queries;

namespace Google.Analytics.BusinessLogic
{
    public class DataManager
    {
        private readonly IAnalyticsDa analyticsDa;

        public DataManager(IAnalyticsDa analyticsDa)
        {
            this.analyticsDa = analyticsDa;
        }

        public IList<AccountEntry> GetAccounts(ref AuthState state)
        {
            VerifyState(ref state);
            AccountQuery query = new AccountQuery(state);
            AccountFeed res = this.analyticsDa.GetAccountFeed(query);
            IList<AccountEntry> ret = new List<AccountEntry>();
            foreach (var r in res.Entries)
            {
                // A cast exception is thrown here if the feed holds an entry that is not an
                // AccountEntry.
                ret.Add((AccountEntry) r);
            }
            return ret;
        }

        public IList<DataEntry> GetData(ref AuthState state, String accountID, 
                    IList<Dimensions> dimensions, IList<Metrics> metrics, 
                    String filter, IList<Order> order, 
                    DateTime startDate, DateTime stopDate)
        {
            VerifyState(ref state);
            DataQuery query = new DataQuery(state, accountID, startDate, stopDate,
                                metrics, dimensions, order, filter);
            DataFeed res = this.analyticsDa.GetDataFeed(query);
            IList<DataEntry> ret = new List<DataEntry>();
            foreach (var r in res.Entries)
            {
                ret.Add((DataEntry) r);
            }
            return ret;
        }

        private void VerifyState(ref AuthState state)
        {
            // A non-empty token is reused as is; nothing here checks whether it has expired.
            if (String.IsNullOrEmpty(state.QueryAuthenticationToken))
            {
                state = this.analyticsDa.Authenticate(state);
            }
        }

    }
}
