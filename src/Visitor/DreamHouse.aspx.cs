// Stand-in for the site's sign-in, which is not part of this program: it signs in whatever user id is typed.
using System;

public partial class Visitor_DreamHouse : System.Web.UI.Page
{
    protected void Button1_Click(object sender, EventArgs e)
    {
        Session["UserId"] = TextBox1.Text;
        Session["UImage"] = "";
        // The path is relative to /Visitor/, so this lands on /Seller/Default.aspx.
        Response.Redirect("../Seller/Default.aspx");
    }
}
