<%@ Page Language="C#" MasterPageFile="~/Buyer/MasterPage.master" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Buyer_Default" Title="Untitled Page" %>    

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    
    <div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    	<br />
        <asp:Label ID="Label2" runat="server" Font-Bold="true" Font-Size="Medium" 
            ForeColor="#990000" Text="Search Via Company Name"></asp:Label>
        <asp:TextBox ID="TextBox1" runat="server" Width="499px"></asp:TextBox>
        <asp:Label ID="Label1" runat="server" Font-Bold="true" Font-Size="Medium" 
            ForeColor="#990000" Text="Search Via Location"></asp:Label>
        <asp:DropDownList ID="DropDownList1" runat="server" 
            onselectedindexchanged="DropDownList1_SelectedIndexChanged" AutoPostBack="True">
        </asp:DropDownList>
        <asp:DropDownList ID="DropDownList2" runat="server" 
            onselectedindexchanged="DropDownList2_SelectedIndexChanged" AutoPostBack="True">
        </asp:DropDownList>
        <asp:DropDownList ID="DropDownList3" runat="server">
        </asp:DropDownList>
        <asp:Button ID="Button1" runat="server" onclick="Button1_Click" Text="Search" 
            CssClass="button005" />
 
        <br />
        <br />
        <asp:DataList ID="DataList1" runat="server" BackColor="White" BorderColor="#CCCCCC" 
            BorderStyle="None" BorderWidth="1px" CellPadding="3" GridLines="Horizontal">
            <AlternatingItemStyle BackColor="#CCCCCC" />
            <FooterStyle BackColor="White" ForeColor="#000066" />
            <HeaderStyle BackColor="#006699" Font-Bold="True" ForeColor="White" />
            <ItemStyle ForeColor="#000066" />
            <ItemTemplate>
                <asp:Label ID="Label2" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text="UserID "></asp:Label><asp:Label ID="Label3" runat="server" Font-Bold="true" 
                    ForeColor="#990000" Text='<%# Eval("userid") %>'></asp:Label>
                <asp:Label ID="Label12" runat="server" Font-Bold="true" ForeColor="#990000" 
                    style="margin-left: 245px" Text="AgencyName/User Name:  "></asp:Label>
                <asp:Label ID="Label4" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text='<%# Eval("firstname")%>'></asp:Label>
                <asp:Label ID="Label10" runat="server" Font-Bold="true" ForeColor="#990000" 
                    style="margin-left: 278px" Text="PropertyType"></asp:Label>
                <asp:Label ID="Label5" runat="server" Font-Bold="true" ForeColor="#990000" 
                    style="margin-left: 13px" Text='<%# Eval("propertytype")%>'></asp:Label>
                <br />
                <br />
                <asp:Label ID="Label11" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text="ContactName:  "></asp:Label>
                <asp:Label ID="Label13" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text="Address : "></asp:Label>
                <asp:Label ID="Label17" runat="server" ForeColor="#990000" 
                    Text='<%# Eval("address") %>'></asp:Label>
                <asp:Label ID="Label18" runat="server" Font-Bold="true" ForeColor="#990000" 
                    style="margin-left: 21px" Text="City : "></asp:Label>
                <asp:Label ID="Label19" runat="server" ForeColor="#990000" 
                    Text='<%# Eval("city") %>'></asp:Label>
                <asp:Label ID="Label23" runat="server" 
                    Text="&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;"></asp:Label>
                <asp:Label ID="Label14" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text="State : "></asp:Label>
                <asp:Label ID="Label20" runat="server" Font-Bold="true" ForeColor="#990000" 
                    style="margin-left: 2px" Text='<%# Eval("state") %>'></asp:Label>
                <asp:Label ID="Label21" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text="Country : "></asp:Label>
                <asp:Label ID="Label22" runat="server" ForeColor="#990000" 
                    Text='<%# Eval("country") %>'></asp:Label>
                <asp:Label ID="Label24" runat="server" 
                    Text="&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;"></asp:Label>
                <asp:Label ID="Label15" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text="Pincode : "></asp:Label>
                <asp:Label ID="Label16" runat="server" Font-Bold="true" ForeColor="#990000" 
                    Text='<%# Eval("pincode") %>'></asp:Label>
                <a 
                    href="View_Individual_Agent_Primary_LIstings.aspx?userid=<%#DataBinder.Eval(Container.DataItem,"userid")%>">
                <img src="../Image/viewlisting.jpg" alt="listings.example" /></a>
                <asp:Label ID="Label25" runat="server" Font-Bold="true" ForeColor="Black" 
                    Text="Mail info : "></asp:Label>
                <asp:Label ID="Label26" runat="server" ForeColor="#000066" Text="info@mail.example"></asp:Label>
                <asp:Label ID="Label27" runat="server" Font-Bold="true" ForeColor="#990000" 
                    style="margin-left: 122px" Text="Ph : "></asp:Label>
                <asp:Label ID="Label28" runat="server" ForeColor="#990000" 
                    Text='<%# Eval("contactnumber")%>'></asp:Label>
                <hr />
            </ItemTemplate>
        </asp:DataList>
    </div>
    
</asp:Content>
