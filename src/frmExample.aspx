<%-- Example caller: opens the parameter list in a popup and, when the popup reloads it, shows the ticked parameters. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e) {
        gdvSel.DataSource = Session["ParaDetails"];
        gdvSel.DataBind();
    }
</script>
<html>
<body>
<form runat="server">
<a href="#" onclick="window.open('frmParaList.aspx?TestType=1', 'ParaList', 'width=600,height=400'); return false;">Select parameters</a>
<asp:GridView ID="gdvSel" runat="server" />
</form>
</body>
</html>
