// Stand-in for Telerik UI for WinForms: localization providers (grid, message box, page view).
namespace Telerik.WinControls.Localization
{
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        static T current;
        public static T CurrentProvider { get => current ??= new T(); set => current = value; }
        public abstract string GetLocalizedString(string id);
    }
}

namespace Telerik.WinControls
{
    public class RadMessageLocalizationProvider : Localization.LocalizationProvider<RadMessageLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "OKButton": return "OK";
                case "CancelButton": return "Cancel";
                case "YesButton": return "Yes";
                case "NoButton": return "No";
                case "AbortButton": return "Abort";
                case "RetryButton": return "Retry";
                case "IgnoreButton": return "Ignore";
                case "DetailsButton": return "Details";
                default: return id;
            }
        }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadPageViewLocalizationProvider : Telerik.WinControls.Localization.LocalizationProvider<RadPageViewLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "CloseButtonTooltip": return "Close";
                case "ItemListButtonTooltip": return "Available Pages";
                default: return id;
            }
        }
    }
}

namespace Telerik.WinControls.UI.Localization
{
    public class RadGridLocalizationProvider : Telerik.WinControls.Localization.LocalizationProvider<RadGridLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            // Only five grid IDs have text here, and any other ID comes back unchanged, while
            // Telerik's grid provider has text for many more.
            switch (id)
            {
                case "CopyMenuItem": return "Copy";
                case "SortAscendingMenuItem": return "Sort Ascending";
                case "SortDescendingMenuItem": return "Sort Descending";
                case "ClearSortingMenuItem": return "Clear Sorting";
                case "NoDataText": return "No data to display";
                default: return id;
            }
        }
    }
}
