<%@ Page Language="C#" MasterPageFile="~/Seller/MasterPage.master" AutoEventWireup="true"
    CodeFile="Default.aspx.cs" Inherits="Seller_Default" Title="Untitled Page" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <asp:DataList ID="DataList1" RepeatDirection="Horizontal" RepeatColumns="3" runat="server"
        OnItemCommand="DataList1_ItemCommand" CellSpacing="5">
        <FooterStyle BackColor="Tan" />
        <SelectedItemStyle CssClass="SelectedItem" />
        <ItemStyle CssClass="Item" />
        <AlternatingItemStyle CssClass="AlternateItem" />
        <ItemTemplate>
            <div id="inner-cols" class="inner-cols">
                <p class="subhead">
                    <asp:Label ID="Label6" runat="server" CssClass="subhead" Text='<%# Eval("plan_name") %>'></asp:Label></p>
                <ul>
                    <li>
                        <asp:Label ID="Label11" runat="server" Text="Validity:"></asp:Label>
                        <asp:Label ID="Label15" runat="server" CssClass="bold" Text='<%# Eval("plan_validity") %>'></asp:Label>
                        <asp:Label ID="Label12" runat="server" Text="Days"></asp:Label><br />
                    </li>
                    <li>
                        <asp:Label ID="Label13" runat="server" Text="Price:"></asp:Label>
                        <asp:Label ID="Label16" runat="server" CssClass="bold" Text='<%# Eval("plan_price") %>'></asp:Label>
                        <asp:Label ID="Label14" runat="server" Text="$"></asp:Label><br />
                    </li>
                    <li>
                        <asp:Label ID="Label5" runat="server" Text="Listings:"></asp:Label>
                        <asp:Label ID="Label17" runat="server" CssClass="bold" Text='<%# Eval("no_of_listing") %>'></asp:Label><br />
                    </li>
                    <li>
                        <asp:Label ID="Label7" runat="server" Text="Description:"></asp:Label>
                        <asp:Label ID="Label18" runat="server" CssClass="bold" Text='<%# Eval("plan_description") %>'></asp:Label><br />
                    </li>
                </ul>
                <asp:Button ID="Button3" runat="server" CssClass="ordertext" Height="30px" Text="Select Package"
                    Width="129px" CommandArgument='<%# Eval("plan_id") %>' CommandName="getplan" /></div>
        </ItemTemplate>
        <FooterTemplate>
        </FooterTemplate>
    </asp:DataList>
    <asp:Panel ID="Panel2" runat="server" Visible="false">
        <br />
        <asp:Label ID="Label2" runat="server" Font-Bold="true" Font-Size="Small" ForeColor="#990000"
            Text="Ads Title"></asp:Label>
        <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>&nbsp;
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="*"
            ControlToValidate="TextBox1"></asp:RequiredFieldValidator>
              
        <asp:Label ID="Label1" runat="server" Font-Bold="true" Font-Size="Small" ForeColor="#990000"
            Text="PropertyName"></asp:Label>&nbsp;
        <asp:DropDownList ID="DropDownList1" runat="server">
        </asp:DropDownList>&nbsp;<br />
        <asp:Label ID="Label3" runat="server" Font-Bold="true" Font-Size="Small" ForeColor="#990000"
            Text="Package Name"></asp:Label>
        <asp:TextBox ID="TextBox4" runat="server" Enabled="false" Text="single"></asp:TextBox>&nbsp;
        <asp:Label ID="Label4" runat="server" Font-Bold="true" Font-Size="Small" ForeColor="#990000"
            Text="Description"></asp:Label>&nbsp;
        <asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>&nbsp;
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" 
            ErrorMessage="*" ControlToValidate="TextBox2"></asp:RequiredFieldValidator>
              <br />
        <asp:Label ID="Label5" runat="server" Font-Bold="true" Font-Size="Small" ForeColor="#990000"
            Text="Start Date:"></asp:Label>&nbsp;
        <asp:Label ID="Label7" runat="server"></asp:Label>
        <asp:Label ID="Label6" runat="server" Font-Bold="true" Font-Size="Small" ForeColor="#990000"
            Text="End Date:"></asp:Label>&nbsp;
        <asp:Label ID="Label8" runat="server"></asp:Label>
              &nbsp;
        <asp:Button ID="Button1" runat="server" CssClass="ordertext" Height="30px" Text="Create New Ads"
            Width="129px" OnClick="Button1_Click" />
               &nbsp;&nbsp;
        <asp:Panel ID="Panel1" runat="server" Visible="false">
        </asp:Panel>
        <br />
        <br />
    </asp:Panel>
    <br />
    <asp:TabContainer ID="TabContainer1" runat="server" ActiveTabIndex="1">
        <asp:TabPanel ID="TabPanel1" runat="server" HeaderText="TabPanel1">
            <ContentTemplate>
                <asp:DropDownList ID="DropDownList29" runat="server" AutoPostBack="True" 
                    onselectedindexchanged="DropDownList29_SelectedIndexChanged">
                </asp:DropDownList>
                <br />
                <asp:Panel CssClass="selectarea" ID="Panel3" runat="server">
                    <asp:DataList ID="DataList2" RepeatDirection="Horizontal" RepeatColumns="4" 
                        runat="server" OnItemCommand="DataList2_ItemCommand">
                        <ItemStyle Font-Italic="False" Font-Names="Aharoni" Font-Overline="False" 
                            Font-Size="12pt" Font-Strikeout="False" Font-Underline="False" 
                            ForeColor="#666666" HorizontalAlign="Center" VerticalAlign="Middle" 
                            Width="250px" Wrap="True" />
                        <ItemTemplate>
                            <br />
                            <div class="ordertable">
                                <div class="ordertitle">
                                    <asp:Label ID="Label1" runat="server" Text="AdvName:"></asp:Label>
                                    <asp:Label ID="Label2" runat="server" Text='<%# Eval("advname") %>'></asp:Label></div>
                                <div class="ordercont">
                                    <asp:Label ID="Label3" runat="server" Text="PlanName:"></asp:Label>
                                    <asp:Label ID="Label8" runat="server" ClientIDMode="Static" Text='<%#Eval("plan_name") %>'></asp:Label></div>
                                <br />
                                <div class="ordercont1">
                                    <asp:Label ID="Label9" runat="server" Text="PlanSatus:"></asp:Label>
                                    <asp:Label ID="Label10" CssClass="bg-success" ClientIDMode="Static" runat="server"
                                        Text='<span class="bg-success">payed</span>'></asp:Label></div>
                                <br />
                                <div class="ordercont1">
                                    <asp:Label ID="Label13" runat="server" Text="No Of Listing"></asp:Label>
                                </div>
                                <div class="ordercont">
                                    <asp:Label ID="Label14" runat="server" Text='<%# Eval("no_of_listing") %>'></asp:Label>
                                </div>
                                <br />
                                <div class="ordercont1">
                                    <asp:Label ID="Label15" runat="server" Text="Validity:"></asp:Label>
                                </div>
                                <div class="ordercont">
                                    <asp:Label ID="Label16" runat="server" Text='<%# Eval("plan_validity") %>'></asp:Label><asp:Label
                                        ID="Label17" runat="server" Text="Days"></asp:Label>
                                </div>
                                <br />
                                <div class="ordercont1">
                                    <asp:Label ID="Label11" runat="server" Text="Start Date:"></asp:Label></div>
                                <div class="ordercont">
                                    <asp:Label ID="Label12" runat="server" Text='<%# Eval("start_date") %>'></asp:Label></div>
                                <br />
                                <div class="ordercont1">
                                    <asp:Label ID="Label18" runat="server" Text="End Date:"></asp:Label></div>
                                <div class="ordercont">
                                    <asp:Label ID="Label19" runat="server" Text='<%# Eval("end_date") %>'></asp:Label></div>
                                <br />
                                <asp:Button ID="Button3" CommandArgument='<%# Eval("adv_id") %>' CommandName="viewlisting"
                                    runat="server" CssClass="ordertext" Height="30px" Text="View Listing" Width="129px" />
                                <br />
                                <asp:Button ID="Button4" runat="server" CssClass="ordertext" Height="30px" Text="Rewew Ads"
                                    Width="129px" />
                                <br />
                                <asp:Button ID="Button5" runat="server" CssClass="ordertext" Height="30px" Text="Hold Ads"
                                    Width="129px" />
                                <br />
                                <asp:Button ID="Button6" runat="server" CssClass="ordertext" Height="30px" Text="UnHold Ads"
                                    Width="129px" />
                                <br />
                                <asp:Button ID="Button7" runat="server" CssClass="ordertext" Height="30px" Text="Deactivate Ads"
                                    Width="129px" />
                                <br />
                                <asp:Button ID="Button8" CommandArgument='<%# Eval("adv_id") %>' CommandName="deleteads"
                                    runat="server" CssClass="ordertext" Height="30px" Text="Delete Ads" Width="129px" />
                                <br />
                            </div>
                        </ItemTemplate>
                    </asp:DataList>
                    <br />
                    <br />
                </asp:Panel>
                <asp:Panel CssClass="selectarea" ID="Panel4" runat="server">
                    <asp:DataList ID="DataList3" runat="server" RepeatColumns="2">
                        <ItemTemplate>
                            <br />
                            <asp:Image ID="Image1" Height=200 Width=200 runat="server" ImageUrl='<%# Eval("detailimage") %>' />
                            <br />
                            <br />
                            <div class="detrate1">
                                <asp:Button ID="Button10" runat="server" Height="30px" Width="180px" 
                                    BackColor="Red" ForeColor="White" Text="Exclusive" />
                            </div>
                            <div class="detxt2">
                                <div class="detamen1">
                                    <asp:Label ID="Label1" runat="server" Text="propertyname : "></asp:Label><asp:Label
                                        ID="Label2" runat="server" Text='<%# Eval("propertyname") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label3" runat="server" Text="address : "></asp:Label><asp:Label ID="Label4"
                                        runat="server" Text='<%# Eval("address1") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label5" runat="server" Text="city:"></asp:Label><asp:Label ID="Label6"
                                        runat="server" Text='<%# Eval("cityname") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label7" runat="server" Text="country:"></asp:Label><asp:Label ID="Label8"
                                        runat="server" Text='<%# Eval("countryname") %>'></asp:Label>
                                </div>
                                <div class="detamen1">
                                    <asp:Label ID="Label16" runat="server" Text="listing mode:"></asp:Label><asp:Label
                                        ID="Label17" runat="server" Text='<%# Eval("propertymode") %>'></asp:Label>
                                </div>
                                <div class="detamen1">
                                    <asp:Label ID="Label11" runat="server" Text="zip:"></asp:Label><asp:Label ID="Label12"
                                        runat="server" Text='<%# Eval("zip") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label9" runat="server" Text="property category:"></asp:Label><asp:Label
                                        ID="Label10" runat="server" Text='<%# Eval("propertytype") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label15" runat="server" Text="listing id:"></asp:Label><asp:Label
                                        ID="Label18" runat="server" Text='<%# Eval("listingid") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label19" runat="server" Text="web refer id:"></asp:Label><asp:Label
                                        ID="Label20" runat="server" Text='<%# Eval("listingid") %>'></asp:Label></div>
                                <div class="detamen1">
                                    <asp:Label ID="Label13" runat="server" Text="property status:"></asp:Label><asp:Label
                                        ID="Label14" runat="server" Text='<%# Eval("propertystatus") %>'></asp:Label></div>
                            </div>
                        </ItemTemplate>
                    </asp:DataList>
                </asp:Panel>
            </ContentTemplate>
        </asp:TabPanel>
        <asp:TabPanel ID="TabPanel2" runat="server" HeaderText="TabPanel2">
            <ContentTemplate>
                <div id="inner">
                    <p class="fclear">
                    </p>
                </div>
            </ContentTemplate>
        </asp:TabPanel>
    </asp:TabContainer>
</asp:Content>
