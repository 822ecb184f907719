/*
 * Seller page for creating and managing ads on the seller's own properties. Requests without
 * Session["UImage"] are redirected to the visitor page. On first load it binds the seller's
 * properties, the ad plans and the seller's existing ads. Picking a plan stores its id in session
 * and shows today and the plan's end day as dd/MM/yyyy labels, which the create button parses back
 * into start and end dates before inserting the ad. Choosing an ad shows its details, from which
 * its listing can be viewed or the ad deleted.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;

public partial class Seller_Default : System.Web.UI.Page
{
    AccomodationProperty AP = new AccomodationProperty();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, and Response.Redirect ends the response, so
        // the binding below is skipped.
        if (Session["UImage"] == null)
        {
            Response.Redirect("../Visitor/DreamHouse.aspx");
        }
        if (!IsPostBack)
        {
            FillPropertybyUserid();
            FillAdsPlan();
            FillAds();

        }

    }
   
    void FillAdsPlanName()
    {
        // Needs at least one row for the plan id, and uses plan_validity, which is set only
        // earlier in the same request by DataList1_ItemCommand; a validity of 30 puts the end
        // label 30 days after today.
        TextBox4.Text = AP.GetAdsPlanName(Convert.ToInt16(Session["planid"].ToString())).Rows[0]["plan_name"].ToString();
        Label7.Text = DateTime.Now.ToString("dd/MM/yyyy");
        Label8.Text = DateTime.Now.AddDays(AP.plan_validity).ToString("dd/MM/yyyy");
    }

    void FillAdsPlan()
    {
        DataList1.DataSource = AP.GetAdsPlan();
        DataList1.DataBind();
    }
    void FillPropertybyUserid()
    {
        DropDownList1.DataSource = AP.GetPropertybyUserid(Convert.ToInt16(Session["UserId"].ToString()));
        DropDownList1.DataTextField = "propertyname";
        DropDownList1.DataValueField = "property_id";
        DropDownList1.DataBind();
        ListItem item = new ListItem();          
        item.Text = "Select PropertyName";
        item.Value = "0";
        DropDownList1.Items.Insert(0, item);

    }
    protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
    {
        if (e.CommandName == "getplan")
        {
            // The plan id is kept in Session because AP is rebuilt on every request and the create
            // button runs in a later postback.
            AP.plan_id = Convert.ToInt16(e.CommandArgument);
            Session["planid"] = AP.plan_id;
            Label label = (Label)e.Item.FindControl("Label15");
            // The validity comes from the Label15 text in the clicked row and must parse as a
            // whole number of days.
            AP.plan_validity = Convert.ToInt16(label.Text);
            FillAdsPlanName();
            Panel1.Visible = true;
            Panel2.Visible = true;
        }
       
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (DropDownList1.SelectedItem.Text != "Select PropertyName" && DropDownList1.SelectedItem.Text != "")
        {
            AP.userid = Convert.ToInt16(Session["UserId"].ToString());
            AP.advname = TextBox1.Text;
            AP.property_id = Convert.ToInt16(DropDownList1.SelectedItem.Value);
            AP.plan_id = Convert.ToInt16(Session["planid"].ToString());
            AP.description = TextBox2.Text;
            // The labels hold the dates as dd/MM/yyyy text, so they are parsed back with that
            // exact format.
            AP.startdate = DateTime.ParseExact(Label7.Text, "dd/MM/yyyy", CultureInfo.CurrentCulture);
            AP.enddate = DateTime.ParseExact(Label8.Text, "dd/MM/yyyy", CultureInfo.CurrentCulture);
            AP.InsertAds(AP);
            FillAds();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Ads Successfully Created');", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Select PropertyName');", true);
        }
    }

    void FillAds()
    {
        DropDownList29.DataSource = AP.GetAdsbyUser(Convert.ToInt16(Session["UserId"].ToString()));
        DropDownList29.DataTextField = "advname";
        DropDownList29.DataValueField = "adv_id";
        DropDownList29.DataBind();
        ListItem item = new ListItem();          
        item.Text = "Select Advertise";
        item.Value = "0";
        DropDownList29.Items.Insert(0, item);
    }
    protected void DropDownList29_SelectedIndexChanged(object sender, EventArgs e)
    {
        Panel4.Visible = false;
        Panel3.Visible = true;
        FillAdsDetails();
    }
    void FillAdsDetails()
    {
        DataList2.DataSource = AP.GetAdsbyAdsid(Convert.ToInt16(DropDownList29.SelectedItem.Value));
        DataList2.DataBind();
    }
    protected void DataList2_ItemCommand(object source, DataListCommandEventArgs e)
    {
        if (e.CommandName == "viewlisting")
        {
            Panel3.Visible = false;
            Panel4.Visible = true;
            FillAdsListing();
        }
        if (e.CommandName == "deleteads")
        {
            // The ad dropdown is rebound first, and then the details are reloaded from its current
            // selection.
            AP.adv_id = Convert.ToInt16(e.CommandArgument.ToString());
            AP.DeleteAds(AP);
            FillAds();
            FillAdsDetails();
        }

    }

    void FillAdsListing()
    {
        // Binds the same single-ad query as the details view, but to DataList3 in the listing
        // panel.
        DataList3.DataSource = AP.GetAdsbyAdsid(Convert.ToInt16(DropDownList29.SelectedItem.Value));
        DataList3.DataBind();
    }
}
