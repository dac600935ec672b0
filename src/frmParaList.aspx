<%@ Page Language="C#" CodeBehind="frmParaList.aspx.cs" Inherits="MasterForms_frmParaList" %>
<html>
<body>
<form id="form1" runat="server">
<asp:GridView ID="gdvItem" runat="server" AutoGenerateColumns="false" DataKeyNames="ParaID,TestTypeID">
<Columns>
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="Chk" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="ParaID" />
<asp:BoundField DataField="ParaNm" />
<asp:BoundField DataField="MinValue" />
<asp:BoundField DataField="MaxValue" />
</Columns>
</asp:GridView>
<asp:Button ID="btnSavePara" runat="server" Text="Save" OnClick="btnSavePara_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClientClick="self.close();return false;" />
</form>
</body>
</html>
