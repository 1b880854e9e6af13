/*
 * Maps fixed integer ids to the main window's strings: window titles, control names and texts,
 * resource keys, contact labels, web addresses, and four pieces of markup that open the contact
 * details page. The table is filled once, when the class is first used, and after that it is only
 * read, through GetString.
 */
using System.Collections.Generic;

namespace StringResources
{
    /// <summary>
    /// The main window's titles, control names and texts, resource keys, contact labels, links and the
    /// start of the contact details page, by id.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// The ids are sparse keys, not positions. The gaps between them vary, so no id can be
        /// worked out from its neighbour, and an id that is not listed has no entry at all.
        /// Personal, Business, Voice and Cellular are the same words that the test contact files
        /// carry in their c:Label elements.
        /// </summary>
        private static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
        {
            { 1624, "$this.Icon" },
            { 6980, "Exit" },
            { 7092, "Buy" },
            { 7110, "&Activation" },
            { 8070, "http://www.converter-vendor.example/buy.html" },
            { 8230, "Phone Contact Convertor" },
            { 8372, "Phone Contact Convertor - Trial Version (10 Contacts)" },
            { 8514, "Personal" },
            { 8534, "Business" },
            { 8554, "Voice" },
            { 8568, "Fax" },
            { 8578, "Pager" },
            { 8592, "Cellular" },
            { 8612, "UserTile" },
            { 8632, "WebFeed" },
            { 8650, "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>Contact Details</title>" },
            { 8810, "<style>body { font-family: Tahoma, Arial, sans-serif; font-size: 12px; } td { padding: 2px 8px; }</style></head>" },
            { 8992, "<body><h3>Contact Details</h3>" },
            { 9148, "<table border=\"1\" cellspacing=\"0\">" },
            { 18958, "http://www.converter-vendor.example/welcome.html" },
            { 19126, "http://www.converter-vendor.example/trial.html" },
            { 19294, "http://www.converter-vendor.example/help.html" },
            { 19340, "Do you want to exit Phone Contact Convertor?" },
            { 19442, "toolStrip" },
            { 19466, "openButton" },
            { 19502, "Open" },
            { 19514, "separator1" },
            { 19556, "saveButton" },
            { 19592, "Save" },
            { 19606, "separator2" },
            { 19648, "helpButton" },
            { 19684, "Help" },
            { 19696, "separator3" },
            { 19738, "aboutButton" },
            { 19774, "About" },
            { 19788, "separator4" },
            { 19830, "buyButton" },
            { 19866, "separator5" },
            { 19908, "exitButton" },
            { 19944, "statusStrip" },
            { 19972, "imageList.ImageStream" },
            { 20020, "contact.png" },
            { 20048, "splitContainer" },
            { 20082, "contactListView" },
            { 20110, "No." },
            { 20118, "Full Name" },
            { 20140, "Given Name" },
            { 20164, "Family Name" },
            { 20186, "E-mail" },
            { 20208, "Company" },
            { 20236, "detailsBrowser" },
            { 20262, "mainMenu" },
            { 20286, "fileMenuItem" },
            { 20332, "&File" },
            { 20346, "openMenuItem" },
            { 20392, "&Open" },
            { 20406, "saveMenuItem" },
            { 20452, "&Save" },
            { 20466, "exitMenuItem" },
            { 20512, "helpMenuItem" },
            { 20558, "&Help" },
            { 20572, "aboutMenuItem" },
            { 20622, "&About" },
            { 20638, "helpTopicsMenuItem" },
            { 20696, "Help &Topics" },
            { 20726, "activationMenuItem" }
        };

        /// <summary>
        /// Looks the id up in the table, so GetString(8554) gives Voice. An unlisted id such as
        /// 8000 makes the dictionary indexer throw KeyNotFoundException rather than return null or
        /// an empty string, so the first unknown id fails at once.
        /// </summary>
        public static string GetString(int id)
        {
            return Strings[id];
        }
    }
}
