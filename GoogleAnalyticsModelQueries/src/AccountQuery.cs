namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// A query for the profiles of the signed-in user.
    /// </summary>
    public class AccountQuery
    {
        /// <summary>
        /// Creates the query for the user of the given state.
        /// </summary>
        public AccountQuery(AuthState state)
        {
            this.State = state;
        }

        /// <summary>
        /// Gets the sign-in state the query runs under.
        /// </summary>
        public AuthState State { get; private set; }
    }
}
