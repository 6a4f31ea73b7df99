/*
 * Contract for the data-access layer DataManager relies on: authenticating an AuthState and
 * fetching account or data feeds for built queries.
 */
using Google.Analytics.Model;
using Google.Analytics.Model.Feeds;
using Google.Analytics.Model.Queries;

namespace Google.Analytics.BusinessLogic.IDataAccess
{
    public interface IAnalyticsDa
    {
        AuthState Authenticate(AuthState state);
        AccountFeed GetAccountFeed(AccountQuery query);
        DataFeed GetDataFeed(DataQuery query);
    }
}
