// Stand-in for the messaging part of the MicroFour.StrataFrame application framework, which no
// registry serves. It holds only what Program.cs calls.
namespace MicroFour.StrataFrame.Messaging
{
    using System.Globalization;

    public enum MessageKeyDataType
    {
        Integer
    }

    public static class Localization
    {
        public static MessageKeyDataType MessageKeyType { get; set; }

        public static int MessageLocaleID { get; set; }

        /// <summary>
        /// Gives the locale id of the current UI culture. This stand-in stores no language choice
        /// per application or user, so the key and the two other arguments change nothing.
        /// </summary>
        public static int GetActiveLanguage(string applicationKey, string userKey, bool useStoredLanguage)
        {
            return CultureInfo.CurrentUICulture.LCID;
        }
    }
}
