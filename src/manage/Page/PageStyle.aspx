<%@ Page Language="C#" Src="PageStyle.aspx.cs" Inherits="manage.Page.PageStyle" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>黄页风格管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="AddStyle.aspx">添加风格</a></p>
        <table border="1">
            <tr><th>ID</th><th>风格名称</th><th>风格路径</th><th>默认</th><th>状态</th><th>操作</th></tr>
            <asp:Repeater ID="Styleable" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("id") %></td>
                        <td><%# Eval("Stylename") %></td>
                        <td><%# Eval("StyleUrl") %></td>
                        <td><%# getIsDefault(Eval("IsDefault", "{0}")) %></td>
                        <td><%# getistrue(Eval("istrue", "{0}")) %></td>
                        <td><a href="AddStyle.aspx?menu=edit&sid=<%# Eval("id") %>">修改</a>
                            <a href="PageStyle.aspx?menu=del&id=<%# Eval("id") %>">删除</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <p>
            共 <asp:Label ID="Allnum" runat="server" /> 个风格
            <asp:Label ID="Toppage" runat="server" />
            <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" />
            <asp:Label ID="Endpage" runat="server" />
            第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页
            转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" /> 页
        </p>
    </form>
</body>
</html>
