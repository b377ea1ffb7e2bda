using System.Text.RegularExpressions;

namespace ZoomLa.Common
{
    public class DataSecurity
    {
        // Drops the characters that are unsafe in SQL or HTML.
        public static string FilterBadChar(string strchar)
        {
            if (strchar == null)
                return "";
            return Regex.Replace(strchar, "['\"<>;&%\\\\()]|--", "");
        }
    }
}
