namespace Google.Analytics.Web.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class MetricsText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MetricsText() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Google.Analytics.Web.Resources.MetricsText", typeof(MetricsText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AdClicks {
            get {
                return ResourceManager.GetString("AdClicks", resourceCulture);
            }
        }
        
        internal static string AdCost {
            get {
                return ResourceManager.GetString("AdCost", resourceCulture);
            }
        }
        
        internal static string Bounces {
            get {
                return ResourceManager.GetString("Bounces", resourceCulture);
            }
        }
        
        internal static string CPC {
            get {
                return ResourceManager.GetString("CPC", resourceCulture);
            }
        }
        
        internal static string CPM {
            get {
                return ResourceManager.GetString("CPM", resourceCulture);
            }
        }
        
        internal static string CTR {
            get {
                return ResourceManager.GetString("CTR", resourceCulture);
            }
        }
        
        internal static string Entrances {
            get {
                return ResourceManager.GetString("Entrances", resourceCulture);
            }
        }
        
        internal static string EventValue {
            get {
                return ResourceManager.GetString("EventValue", resourceCulture);
            }
        }
        
        internal static string Exits {
            get {
                return ResourceManager.GetString("Exits", resourceCulture);
            }
        }
        
        internal static string Impressions {
            get {
                return ResourceManager.GetString("Impressions", resourceCulture);
            }
        }
        
        internal static string ItemQuality {
            get {
                return ResourceManager.GetString("ItemQuality", resourceCulture);
            }
        }
        
        internal static string ItemRevenue {
            get {
                return ResourceManager.GetString("ItemRevenue", resourceCulture);
            }
        }
        
        internal static string NewVisits {
            get {
                return ResourceManager.GetString("NewVisits", resourceCulture);
            }
        }
        
        internal static string PageViews {
            get {
                return ResourceManager.GetString("PageViews", resourceCulture);
            }
        }
        
        internal static string SearchDepth {
            get {
                return ResourceManager.GetString("SearchDepth", resourceCulture);
            }
        }
        
        internal static string SearchDuration {
            get {
                return ResourceManager.GetString("SearchDuration", resourceCulture);
            }
        }
        
        internal static string SearchExits {
            get {
                return ResourceManager.GetString("SearchExits", resourceCulture);
            }
        }
        
        internal static string SearchRefinements {
            get {
                return ResourceManager.GetString("SearchRefinements", resourceCulture);
            }
        }
        
        internal static string SearchUniques {
            get {
                return ResourceManager.GetString("SearchUniques", resourceCulture);
            }
        }
        
        internal static string SearchVisits {
            get {
                return ResourceManager.GetString("SearchVisits", resourceCulture);
            }
        }
        
        internal static string TimeOnPage {
            get {
                return ResourceManager.GetString("TimeOnPage", resourceCulture);
            }
        }
        
        internal static string TimeOnSite {
            get {
                return ResourceManager.GetString("TimeOnSite", resourceCulture);
            }
        }
        
        internal static string TotalEvents {
            get {
                return ResourceManager.GetString("TotalEvents", resourceCulture);
            }
        }
        
        internal static string TransactionRevenue {
            get {
                return ResourceManager.GetString("TransactionRevenue", resourceCulture);
            }
        }
        
        internal static string Transactions {
            get {
                return ResourceManager.GetString("Transactions", resourceCulture);
            }
        }
        
        internal static string TransactionShipping {
            get {
                return ResourceManager.GetString("TransactionShipping", resourceCulture);
            }
        }
        
        internal static string TransactionTax {
            get {
                return ResourceManager.GetString("TransactionTax", resourceCulture);
            }
        }
        
        internal static string UniqueEvents {
            get {
                return ResourceManager.GetString("UniqueEvents", resourceCulture);
            }
        }
        
        internal static string UniquePageViews {
            get {
                return ResourceManager.GetString("UniquePageViews", resourceCulture);
            }
        }
        
        internal static string UniquePurchases {
            get {
                return ResourceManager.GetString("UniquePurchases", resourceCulture);
            }
        }
        
        internal static string Visitors {
            get {
                return ResourceManager.GetString("Visitors", resourceCulture);
            }
        }
        
        internal static string Visits {
            get {
                return ResourceManager.GetString("Visits", resourceCulture);
            }
        }
    }
}
