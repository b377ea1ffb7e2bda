/*
 * Shows page style records ten per page on an admin page, and deletes one record when the query
 * string asks for it. Page_Load checks access and the "PageStyle" permission, then takes the page
 * number from the posted drop-down or the CurrentPage query value. It binds a PagedDataSource over
 * the style table to the Styleable repeater and fills the total, page count and
 * first/previous/next/last link labels. The public helper methods turn status flag values into
 * display markup and read the id query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ZoomLa.Common;
namespace manage.Page
{
    public class PageStyle : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected ZoomLa.BLL.B_PageStyle pll = new ZoomLa.BLL.B_PageStyle();
        protected HtmlHead Head1;
        protected Repeater Styleable;
        protected Label Allnum;
        protected Label Toppage;
        protected Label Nextpage;
        protected Label Downpage;
        protected Label Endpage;
        protected Label Nowpage;
        protected Label PageSize;
        protected TextBox txtPage;
        protected DropDownList DropDownList1;
        protected RangeValidator RangeValidator1;
        protected HtmlForm form1;
        protected int id;
        protected System.Web.Profile.DefaultProfile Profile
        {
            get { return ((System.Web.Profile.DefaultProfile)(Context.Profile)); }
        }
        protected ASP.global_asax ApplicationInstance
        {
            get { return ((ASP.global_asax)(Context.ApplicationInstance)); }
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Access and login checks run before any data is read, and a failed permission check
            // writes an error message through WriteErrMsg.
            function.AccessRulo();
            ZoomLa.BLL.B_Admin bll = new ZoomLa.BLL.B_Admin();
            bll.CheckMulitLogin();
            if (!bll.ChkPermissions("PageStyle"))
            {
                function.WriteErrMsg("没有权限进行此项操作");
            }
            int currentpage, pagecount;
            // A posted drop-down value takes precedence over the query string, so a page picked
            // from the list overrides the one in the URL.
            if (Request.Form["DropDownList1"] != null)
            {
                currentpage = Convert.ToInt32(Request.Form["DropDownList1"]);
            }
            else
            {
                currentpage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
            }
            // A zero or negative page number falls back to page 1, and the first-page link, which
            // sends 0, ends up here.
            if (currentpage <= 0)
            {
                currentpage = 1;
            }
            DataTable dt = pll.GetPagestylelist();
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = dt.DefaultView;
            pds.AllowPaging = true;
            pds.PageSize = 10;
            // CurrentPageIndex counts from zero, so page 3 maps to index 2.
            pds.CurrentPageIndex = currentpage - 1;
            Styleable.DataSource = pds;
            Styleable.DataBind();
            Allnum.Text = dt.DefaultView.Count.ToString();
            pagecount = pds.PageCount;
            int previous = currentpage - 1;
            int next = currentpage + 1;
            // On the last page or past it, next is pinned to pagecount. For example, 25 rows make
            // 3 pages, so on page 3 the next link also points to 3.
            if (pagecount <= currentpage)
            {
                next = pagecount;
                Downpage.Enabled = false;
            }
            else
            {
                Downpage.Enabled = true;
            }
            // Nextpage holds the previous-page link and Downpage holds the next-page link. On page
            // 1, previous becomes 0, which the clamp above turns back into page 1.
            if (previous <= 0)
            {
                previous = 0;
                Nextpage.Enabled = false;
            }
            else
            {
                Nextpage.Enabled = true;
            }
            Toppage.Text = "<a href=?Currentpage=0>首页</a>";
            Nextpage.Text = "<a href=?Currentpage=" + previous.ToString() + ">上一页</a>";
            Downpage.Text = "<a href=?Currentpage=" + next.ToString() + ">下一页</a>";
            Endpage.Text = "<a href=?Currentpage=" + pagecount.ToString() + ">尾页</a>";
            PageSize.Text = pagecount.ToString();
            Nowpage.Text = currentpage.ToString();
            // Page numbers are added only on the first load, because repeating this on each
            // postback would add the items again.
            if (!IsPostBack)
            {
                for (int i = 1; i <= pagecount; i++)
                {
                    DropDownList1.Items.Add(i.ToString());
                }
            }
            // The delete runs after binding, and the redirect then reloads the list without the
            // del and id parameters.
            string menu = DataSecurity.FilterBadChar(Request.QueryString["menu"]);
            id = DataConverter.CLng(Request.QueryString["id"]);
            if (menu == "del" && id > 0)
            {
                pll.DelPagestyle(id);
                Response.Redirect("PageStyle.aspx");
            }
        }
        /// <summary>
        /// Only "1" shows as enabled in green, and every other value shows as disabled in red.
        /// </summary>
        public string getistrue(string istrue)
        {
            if (istrue == "1")
                return ("<font color=green>启用</font>");
            else
                return ("<font color=red>停用</font>");

        }
        /// <summary>
        /// Only "1" returns the default marker, and every other value returns an empty string.
        /// </summary>
        public string getIsDefault(string IsDefault)
        {
            if (IsDefault == "1")
                return ("<font color=green>默认</font>");
            else
                return ("");

        }
        public string getuserid()
        {
            // Reading the id also overwrites the shared id field that Page_Load sets.
            id = DataConverter.CLng(Request.QueryString["id"]);
            return id.ToString();
        }
        protected void txtPage_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
