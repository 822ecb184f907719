<%@ Page Language="C#" MasterPageFile="~/Buyer/MasterPage.master" AutoEventWireup="true" CodeFile="DreamHouse.aspx.cs" Inherits="Visitor_DreamHouse" Title="Sign In" %>
<%-- Stand-in for the site's sign-in, which is not part of this program: any user id typed here is signed in. --%>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <asp:Label ID="Label1" runat="server" Font-Bold="true" Font-Size="Medium" 
        ForeColor="#990000" Text="User ID"></asp:Label>
    <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
    <asp:Button ID="Button1" runat="server" onclick="Button1_Click" Text="Sign In" />
</asp:Content>
