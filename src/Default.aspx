<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TestWebApplication._Default" %>
<!DOCTYPE html>
<html>
<head><title>Employees</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="grdViewEmployee" runat="server" />
        <p>Id: <asp:TextBox ID="txtEmpId" runat="server" />
            <asp:Button ID="btnEmployee" runat="server" Text="Find name" OnClick="btnEmployee_Click" />
            <asp:Label ID="lblEmpName" runat="server" /></p>
        <p>Id: <asp:TextBox ID="txtEId" runat="server" />
            Name: <asp:TextBox ID="txtEName" runat="server" />
            <asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="Update" /></p>
    </form>
</body>
</html>
