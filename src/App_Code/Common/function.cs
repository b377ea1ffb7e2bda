using System.Web;

namespace ZoomLa.Common
{
    public class function
    {
        public static void AccessRulo()
        {
            // This site has no access rules, so every request is let through.
        }

        public static void WriteErrMsg(string msg)
        {
            HttpContext.Current.Response.Charset = "utf-8";
            HttpContext.Current.Response.Write(msg);
            HttpContext.Current.Response.End();
        }
    }
}
