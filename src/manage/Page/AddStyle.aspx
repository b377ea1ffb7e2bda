<%@ Page Language="C#" Src="~/manage_Page_AddStyle.cs" Inherits="manage_Page_AddStyle" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><asp:Literal ID="txtTitle" runat="server" /></title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="Label1" runat="server" /></h3>
        <table>
            <tr><td>风格名称</td><td><asp:TextBox ID="Stylename" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Stylename" ErrorMessage="请填写风格名称" /></td></tr>
            <tr><td>风格路径</td><td><asp:TextBox ID="StyleUrl" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="StyleUrl" ErrorMessage="请填写风格路径" /></td></tr>
            <tr><td>默认模板</td><td><asp:TextBox ID="DefaultTemplate" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="DefaultTemplate" ErrorMessage="请填写默认模板" /></td></tr>
            <tr><td>节点模板</td><td><asp:TextBox ID="NodeTemplate" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="NodeTemplate" ErrorMessage="请填写节点模板" /></td></tr>
            <tr><td>默认风格</td><td><asp:CheckBox ID="IsDefault" runat="server" Text="设为默认" /></td></tr>
            <tr><td>预览图片</td><td><asp:TextBox ID="ShowImg" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ShowImg" ErrorMessage="请填写预览图片" /></td></tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="添加风格" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" CausesValidation="false" />
    </form>
</body>
</html>
