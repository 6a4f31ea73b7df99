namespace Google.Analytics.Web.Resources {
    using System;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class DimensionsText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DimensionsText() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Google.Analytics.Web.Resources.DimensionsText", typeof(DimensionsText).Assembly);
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
        
        internal static string AdContent {
            get {
                return ResourceManager.GetString("AdContent", resourceCulture);
            }
        }
        
        internal static string AdGroup {
            get {
                return ResourceManager.GetString("AdGroup", resourceCulture);
            }
        }
        
        internal static string AdSlot {
            get {
                return ResourceManager.GetString("AdSlot", resourceCulture);
            }
        }
        
        internal static string AdSlotPosition {
            get {
                return ResourceManager.GetString("AdSlotPosition", resourceCulture);
            }
        }
        
        internal static string Affiliation {
            get {
                return ResourceManager.GetString("Affiliation", resourceCulture);
            }
        }
        
        internal static string Browser {
            get {
                return ResourceManager.GetString("Browser", resourceCulture);
            }
        }
        
        internal static string BrowserVersion {
            get {
                return ResourceManager.GetString("BrowserVersion", resourceCulture);
            }
        }
        
        internal static string Campaign {
            get {
                return ResourceManager.GetString("Campaign", resourceCulture);
            }
        }
        
        internal static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        internal static string ConnectionSpeed {
            get {
                return ResourceManager.GetString("ConnectionSpeed", resourceCulture);
            }
        }
        
        internal static string Continent {
            get {
                return ResourceManager.GetString("Continent", resourceCulture);
            }
        }
        
        internal static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        internal static string DaysSinceLastVisit {
            get {
                return ResourceManager.GetString("DaysSinceLastVisit", resourceCulture);
            }
        }
        
        internal static string DaysToTransaction {
            get {
                return ResourceManager.GetString("DaysToTransaction", resourceCulture);
            }
        }
        
        internal static string EventAction {
            get {
                return ResourceManager.GetString("EventAction", resourceCulture);
            }
        }
        
        internal static string EventCategory {
            get {
                return ResourceManager.GetString("EventCategory", resourceCulture);
            }
        }
        
        internal static string EventLabel {
            get {
                return ResourceManager.GetString("EventLabel", resourceCulture);
            }
        }
        
        internal static string ExitPagePath {
            get {
                return ResourceManager.GetString("ExitPagePath", resourceCulture);
            }
        }
        
        internal static string FlashVersion {
            get {
                return ResourceManager.GetString("FlashVersion", resourceCulture);
            }
        }
        
        internal static string HostName {
            get {
                return ResourceManager.GetString("HostName", resourceCulture);
            }
        }
        
        internal static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        internal static string JavaEnabled {
            get {
                return ResourceManager.GetString("JavaEnabled", resourceCulture);
            }
        }
        
        internal static string Keyword {
            get {
                return ResourceManager.GetString("Keyword", resourceCulture);
            }
        }
        
        internal static string LandingPagePath {
            get {
                return ResourceManager.GetString("LandingPagePath", resourceCulture);
            }
        }
        
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        internal static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        internal static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        internal static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        internal static string NetworkDomain {
            get {
                return ResourceManager.GetString("NetworkDomain", resourceCulture);
            }
        }
        
        internal static string NetworkLocation {
            get {
                return ResourceManager.GetString("NetworkLocation", resourceCulture);
            }
        }
        
        internal static string NextPagePath {
            get {
                return ResourceManager.GetString("NextPagePath", resourceCulture);
            }
        }
        
        internal static string OperatingSystem {
            get {
                return ResourceManager.GetString("OperatingSystem", resourceCulture);
            }
        }
        
        internal static string OperatingSystemVersion {
            get {
                return ResourceManager.GetString("OperatingSystemVersion", resourceCulture);
            }
        }
        
        internal static string PageDepth {
            get {
                return ResourceManager.GetString("PageDepth", resourceCulture);
            }
        }
        
        internal static string PagePath {
            get {
                return ResourceManager.GetString("PagePath", resourceCulture);
            }
        }
        
        internal static string PageTitle {
            get {
                return ResourceManager.GetString("PageTitle", resourceCulture);
            }
        }
        
        internal static string PreviousPagePath {
            get {
                return ResourceManager.GetString("PreviousPagePath", resourceCulture);
            }
        }
        
        internal static string ProductCategory {
            get {
                return ResourceManager.GetString("ProductCategory", resourceCulture);
            }
        }
        
        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        internal static string ProductSku {
            get {
                return ResourceManager.GetString("ProductSku", resourceCulture);
            }
        }
        
        internal static string ReferralPath {
            get {
                return ResourceManager.GetString("ReferralPath", resourceCulture);
            }
        }
        
        internal static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        internal static string ScreenColors {
            get {
                return ResourceManager.GetString("ScreenColors", resourceCulture);
            }
        }
        
        internal static string ScreenResolution {
            get {
                return ResourceManager.GetString("ScreenResolution", resourceCulture);
            }
        }
        
        internal static string SearchCategory {
            get {
                return ResourceManager.GetString("SearchCategory", resourceCulture);
            }
        }
        
        internal static string SearchDestinationPage {
            get {
                return ResourceManager.GetString("SearchDestinationPage", resourceCulture);
            }
        }
        
        internal static string SearchKeyword {
            get {
                return ResourceManager.GetString("SearchKeyword", resourceCulture);
            }
        }
        
        internal static string SearchKeywordRefinement {
            get {
                return ResourceManager.GetString("SearchKeywordRefinement", resourceCulture);
            }
        }
        
        internal static string SearchStartPage {
            get {
                return ResourceManager.GetString("SearchStartPage", resourceCulture);
            }
        }
        
        internal static string SearchUsed {
            get {
                return ResourceManager.GetString("SearchUsed", resourceCulture);
            }
        }
        
        internal static string SecondPagePath {
            get {
                return ResourceManager.GetString("SecondPagePath", resourceCulture);
            }
        }
        
        internal static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }
        
        internal static string SubContinent {
            get {
                return ResourceManager.GetString("SubContinent", resourceCulture);
            }
        }
        
        internal static string TransactionId {
            get {
                return ResourceManager.GetString("TransactionId", resourceCulture);
            }
        }
        
        internal static string UserDefinedValue {
            get {
                return ResourceManager.GetString("UserDefinedValue", resourceCulture);
            }
        }
        
        internal static string VisitCount {
            get {
                return ResourceManager.GetString("VisitCount", resourceCulture);
            }
        }
        
        internal static string VisitLength {
            get {
                return ResourceManager.GetString("VisitLength", resourceCulture);
            }
        }
        
        internal static string VisitorType {
            get {
                return ResourceManager.GetString("VisitorType", resourceCulture);
            }
        }
        
        internal static string VisitsToTransaction {
            get {
                return ResourceManager.GetString("VisitsToTransaction", resourceCulture);
            }
        }
        
        internal static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
    }
}
