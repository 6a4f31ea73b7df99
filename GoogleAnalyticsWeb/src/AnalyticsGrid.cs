using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.CompilerServices;
using Google.Analytics.Model;
using System.ComponentModel;
using Google.Analytics.Web.Converters;
using Google.Analytics.Model.Queries;
using Unity;
using Google.Analytics.Common;
using Google.Analytics.BusinessLogic;

namespace Google.Analytics.Web
{
    /// <summary>
    /// Displays Google Analytic account data in an asp:repeater.
    /// </summary>
    public class AnalyticsGrid : Repeater
    {
        // The view state key for the authState.
        private const string authKey = "authKey";

        // Holds the container with the application dependencies.
        private UnityContainer analyticsContainer;
        /// <summary>
        /// Gets the container with the application dependencies.
        /// </summary>
        public UnityContainer AnalyticsContainer
        {
            get
            {
                // The container is looked up once per control instance from application state
                // under "Google.Analytics"; the page must have stored a UnityContainer there
                // first, or the cast fails on another type.
                if (null == this.analyticsContainer)
                {
                    this.analyticsContainer = 
                        (UnityContainer)this.Page.Application["Google.Analytics"];

                    if (null == this.analyticsContainer)
                    {
                        // A missing container is an error here rather than later, since DataBind
                        // cannot resolve a DataManager without it.
                        throw new AnalyticsException(ExceptionText.InvalidUnityContainer);
                    }
                }
                return this.analyticsContainer;
            }
        }

        /// <summary>
        /// Gets or sets the authenticated state.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AuthState Authentication
        {
            get
            {
                // Authentication lives in view state so it survives postbacks; the stored value
                // must be serializable by view state.
                return (AuthState)this.ViewState[authKey];
            }
            set
            {
                this.ViewState[authKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the account id for which to retrieve data.
        /// </summary>
        public string AccountID { get; set; }

        /// <summary>
        /// Gets or sets the collection of the metrics to use for the query.
        /// </summary>
        [TypeConverter(typeof(EnumConverter<Metrics>))]
        public Metrics[] Metrics { get; set; }

        /// <summary>
        /// Gets or sets the collection of dimensions to use for the query.
        /// </summary>
        [TypeConverter(typeof(EnumConverter<Dimensions>))]
        public Dimensions[] Dimensions { get; set; }

        /// <summary>
        /// Gets or sets the sort order for the query.
        /// </summary>
        [TypeConverter(typeof(SortConverter))]
        public Order[] Order { get; set; }

        /// <summary>
        /// Gets or sets a value for filtering the results.
        /// </summary>
        public string Filter { get; set; }

        // Seed the start date to one month ago to match the Google default.
        private DateTime startDate = DateTime.Now.AddMonths(-1);
        /// <summary>
        /// Defaults to one month prior to the current date.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        // Seed the end date to current to match the Google default.
        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// Defaults to the current date.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        /// <summary>
        /// Used to bind and display data.
        /// </summary>
        public override void DataBind()
        {
            // Each bind resolves a fresh DataManager from the container, so its lifetime is
            // whatever the container registration gives it.
            DataManager dataManager =
                    this.AnalyticsContainer.Resolve<DataManager>();

            AuthState state = this.Authentication;

            // The auth state is passed by ref because GetData may replace it; the query uses
            // whatever Dimensions, Metrics, Order and Filter hold, including null when not set in
            // markup.
            IList<Model.Feeds.DataEntry> data = 
                dataManager.GetData(ref state,
                    this.AccountID, this.Dimensions, this.Metrics, this.Filter, 
                        this.Order, this.StartDate, this.EndDate);
            
            // Writing the state back before binding keeps any updated authentication for the next
            // postback even if binding later throws.
            this.Authentication = state;
            
            // The source is set only inside DataBind, so the repeater shows nothing until DataBind
            // is called.
            this.DataSource = data;
            base.DataBind();
        }
    }
}
