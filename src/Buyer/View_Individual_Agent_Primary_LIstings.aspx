<%@ Page Language="C#" MasterPageFile="~/Buyer/MasterPage.master" AutoEventWireup="true" CodeFile="View_Individual_Agent_Primary_LIstings.aspx.cs" Inherits="Buyer_View_Individual_Agent_Primary_LIstings" Title="Agent Listings" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <asp:DataList ID="DataList1" runat="server" RepeatColumns="2">
        <ItemTemplate>
            <asp:Image ID="Image1" Height="200" Width="200" runat="server" ImageUrl='<%# Eval("detailimage") %>' />
            <br />
            <asp:Label ID="Label1" runat="server" Font-Bold="true" ForeColor="#990000" Text='<%# Eval("propertyname") %>'></asp:Label>
            <br />
            <asp:Label ID="Label2" runat="server" Text='<%# Eval("address1") %>'></asp:Label>,
            <asp:Label ID="Label3" runat="server" Text='<%# Eval("cityname") %>'></asp:Label>,
            <asp:Label ID="Label4" runat="server" Text='<%# Eval("countryname") %>'></asp:Label>
            <asp:Label ID="Label5" runat="server" Text='<%# Eval("zip") %>'></asp:Label>
            <br />
            <asp:Label ID="Label6" runat="server" Text='<%# Eval("propertytype") %>'></asp:Label> for
            <asp:Label ID="Label7" runat="server" Text='<%# Eval("propertymode") %>'></asp:Label>,
            <asp:Label ID="Label8" runat="server" Text='<%# Eval("propertystatus") %>'></asp:Label>
            <br />
            <asp:Label ID="Label9" runat="server" Text="listing id : "></asp:Label>
            <asp:Label ID="Label10" runat="server" Text='<%# Eval("listingid") %>'></asp:Label>
            <hr />
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
