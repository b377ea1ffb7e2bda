// Stand-in for the admin sign-in, which this site does not rebuild: every request is taken as
// the one signed-in admin's, whose permissions are the names in the appSetting AdminPermissions.
using System.Configuration;

namespace ZoomLa.BLL
{
    public class B_Admin
    {
        public void CheckMulitLogin()
        {
        }

        public bool ChkPermissions(string name)
        {
            string names = ConfigurationManager.AppSettings["AdminPermissions"] ?? "";
            foreach (string permission in names.Split(','))
            {
                if (permission.Trim() == name)
                    return true;
            }
            return false;
        }
    }
}
