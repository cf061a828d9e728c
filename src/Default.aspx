<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="DataAccessEntLib.Default" %>
<!DOCTYPE html>
<html>
<head><title>Customers</title></head>
<body>
<form id="form1" runat="server">
    <h2>IDataReader</h2>
    <asp:Table ID="tblResults" runat="server" />
    <asp:Label ID="lblError0" runat="server" />
    <h2>GridView</h2>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"><Columns>
        <asp:BoundField DataField="CustomerID" HeaderText="CustomerID" />
        <asp:BoundField DataField="CompanyName" HeaderText="CompanyName" />
        <asp:BoundField DataField="ContactName" HeaderText="ContactName" />
        <asp:BoundField DataField="City" HeaderText="City" />
        <asp:BoundField DataField="Country" HeaderText="Country" />
        <asp:BoundField DataField="Phone" HeaderText="Phone" />
    </Columns></asp:GridView>
    <asp:Label ID="lblError1" runat="server" />
    <h2>SqlDataReader</h2>
    <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false"><Columns>
        <asp:BoundField DataField="CustomerID" HeaderText="CustomerID" />
        <asp:BoundField DataField="CompanyName" HeaderText="CompanyName" />
        <asp:BoundField DataField="ContactName" HeaderText="ContactName" />
        <asp:BoundField DataField="City" HeaderText="City" />
        <asp:BoundField DataField="Country" HeaderText="Country" />
        <asp:BoundField DataField="Phone" HeaderText="Phone" />
    </Columns></asp:GridView>
    <asp:Label ID="lblError2" runat="server" />
    <h2>IDataReader =&gt; SqlDataReader</h2>
    <asp:GridView ID="GridView3" runat="server" AutoGenerateColumns="false"><Columns>
        <asp:BoundField DataField="CustomerID" HeaderText="CustomerID" />
        <asp:BoundField DataField="CompanyName" HeaderText="CompanyName" />
        <asp:BoundField DataField="ContactName" HeaderText="ContactName" />
        <asp:BoundField DataField="City" HeaderText="City" />
        <asp:BoundField DataField="Country" HeaderText="Country" />
        <asp:BoundField DataField="Phone" HeaderText="Phone" />
    </Columns></asp:GridView>
    <asp:Label ID="lblError3" runat="server" />
    <h2>IDataReader =&gt; SqlDataReader &lt;&lt;Extension&gt;&gt;</h2>
    <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false"><Columns>
        <asp:BoundField DataField="CustomerID" HeaderText="CustomerID" />
        <asp:BoundField DataField="CompanyName" HeaderText="CompanyName" />
        <asp:BoundField DataField="ContactName" HeaderText="ContactName" />
        <asp:BoundField DataField="City" HeaderText="City" />
        <asp:BoundField DataField="Country" HeaderText="Country" />
        <asp:BoundField DataField="Phone" HeaderText="Phone" />
    </Columns></asp:GridView>
    <asp:Label ID="lblError4" runat="server" />
</form>
</body>
</html>
