/*
 * Extends DropDownList so that a bind with no data source and no items fills the list with
 * accounts from a DataManager. That DataManager is resolved from the Unity container held in
 * application state under "Google.Analytics". The auth state is passed to GetAccounts by reference
 * and written back to ViewState, so any change the call makes persists to later requests.
 */
using Google.Analytics.Model;
using System.Web.UI.WebControls;
using Unity;
using Google.Analytics.BusinessLogic;
using Google.Analytics.Common;
using System.Web.UI;

namespace Google.Analytics.Web.DropDowns
{
    public class AccountsDropDown : DropDownList
    {
        private const string authKey = "authKey";

        private UnityContainer analyticsContainer;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AuthState Authentication
        {
            get
            {
                return (AuthState)this.ViewState[authKey];
            }
            set
            {
                this.ViewState[authKey] = value;
            }
        }

        public UnityContainer AnalyticsContainer
        {
            get
            {
                if (analyticsContainer == null)
                {
                    // The container is looked up once for each control instance and then cached in
                    // the field. If application state has no entry, an AnalyticsException is
                    // thrown.
                    analyticsContainer = (UnityContainer)Page.Application["Google.Analytics"];

                    if (analyticsContainer == null)
                    {
                        throw new AnalyticsException(Google.Analytics.Web.ExceptionText.InvalidUnityContainer);
                    }
                }

                return analyticsContainer;
            }
        }

        public override void DataBind()
        {
            if (DataSource == null && Items.Count == 0)//Only need to do it once and only if not initialized through the data source
            {
                var manager = AnalyticsContainer.Resolve<DataManager>();
                var authState = Authentication;
                // GetAccounts may replace authState through the ref parameter, so it is stored
                // back into Authentication afterwards.
                DataSource = manager.GetAccounts(ref authState);
                Authentication = authState;
            }

            base.DataBind();

        }
    }
}
