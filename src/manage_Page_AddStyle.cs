/*
 * Serves an admin form for creating or editing a page style record with a name, URL, preview
 * image, two templates and a default flag. Page_Load checks admin login and the "PageStyle"
 * permission, then, on the first request in edit mode, fills the fields from the record chosen by
 * the sid query value and emits a hidden ID field. Button1_Click uses that posted field to choose
 * between update and insert, then sends a script that alerts and returns to PageStyle.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.BLL;
using ZoomLa.Common;
using ZoomLa.Model;

public class manage_Page_AddStyle : System.Web.UI.Page
{
    protected Label Label1;
    protected Literal txtTitle;
    protected TextBox Stylename;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox StyleUrl;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox DefaultTemplate;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox NodeTemplate;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected CheckBox IsDefault;
    protected TextBox ShowImg;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected HiddenField lblid;
    protected Button Button1;
    protected Button Button2;
    protected HtmlForm form1;

    /// <summary>
    /// Shared by Page_Load and Button1_Click for reading and writing style records.
    /// </summary>
    B_PageSkins sll = new B_PageSkins();

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin bll = new B_Admin();
        bll.CheckMulitLogin();
        if (!bll.ChkPermissions("PageStyle"))
        {
            function.WriteErrMsg("没有权限进行此项操作");
        }

        // Fields are filled only on the first request, so a postback keeps the user's edits
        // instead of reloading stored values.
        if (!IsPostBack)
        {
            txtTitle.Text = "添加黄页风格";
            Label1.Text = "添加风格";
            // Edit mode needs menu to equal "edit" exactly; any other value leaves the form empty
            // for adding.
            if (Request.QueryString["menu"] == "edit")
            {
                int id = DataConverter.CLng(Request.QueryString["sid"]);
                txtTitle.Text = "修改黄页风格";
                M_PageSkins modtemp = sll.GetSelect(id);
                ShowImg.Text = modtemp.ShowImg;
                Stylename.Text = modtemp.Stylename;
                StyleUrl.Text = modtemp.StyleUrl;

                DefaultTemplate.Text = modtemp.DefaultTemplate;
                NodeTemplate.Text = modtemp.NodeTemplate;
                IsDefault.Checked = modtemp.IsDefault == 1;
                // The hidden field exists only in the first response and is not recreated on
                // postback, but the browser still posts its value, and its presence marks edit
                // mode for Button1_Click.
                HiddenField content = new HiddenField();
                content.ID = "ID";
                content.Value = modtemp.id.ToString();
                form1.Controls.Add(content);

                Button1.Text = "修改风格";
                Label1.Text = "修改风格";
            }

        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        M_PageSkins model = new M_PageSkins();
        if (Request.Form["id"] != null)
        {
            // The record is reloaded by the sid query value, not the posted hidden value, so sid
            // must still be in the URL on postback.
            int id = DataConverter.CLng(Request.QueryString["sid"]);
            model = sll.GetSelect(id);
        }
        model.ShowImg = ShowImg.Text;
        model.Stylename = Stylename.Text;
        model.StyleUrl = StyleUrl.Text;
        model.IsDefault = (IsDefault.Checked ? 1 : 0);
        model.DefaultTemplate = DefaultTemplate.Text;
        model.NodeTemplate = NodeTemplate.Text;

        // GetUpdateDefault runs before the insert or update, so it acts on the stored records
        // before this one is written.
        if (IsDefault.Checked)
        {
            sll.GetUpdateDefault();
        }

        if (Request.Form["id"] != null)
        {
            sll.GetUpdate(model);
            Response.Write("<script>alert('修改成功!');location.href='PageStyle.aspx';</script>");

        }
        else
        {

            sll.GetInsert(model);
            Response.Write("<script>alert('添加成功!');location.href='PageStyle.aspx';</script>");

        }
    }
    /// <summary>
    /// Returns to the list page without saving anything.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("PageStyle.aspx");
    }
}
