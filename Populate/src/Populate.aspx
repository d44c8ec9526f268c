<%@ Page Language="C#" Src="Populate.aspx.cs" Inherits="Populate" %>
<html>
<body>
<form id="form1" runat="server">
<asp:TreeView ID="TreeView1" runat="server" ExpandDepth="0" PopulateNodesFromClient="false" OnTreeNodePopulate="TreeView1_TreeNodePopulate">
<Nodes><asp:TreeNode Text="Node" PopulateOnDemand="true" /></Nodes>
</asp:TreeView>
</form>
</body>
</html>
