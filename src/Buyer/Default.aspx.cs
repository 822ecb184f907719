/*
 * Lets a buyer browse agents and narrow them by location. On first load the agent list and the
 * country dropdown are filled. Choosing a country loads its states, and choosing a state loads its
 * cities, each list getting a "--Select--" entry at index 0. The search button copies the name
 * text and the three selected texts into the AccomodationProperty object, then rebinds the agent
 * list with the search result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Buyer_Default : System.Web.UI.Page
{
    /// <summary>
    /// Created anew with each request, so values set on it in one postback are gone by the next.
    /// </summary>
    AccomodationProperty AP = new AccomodationProperty();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's dropdown selections when the page
        // posts back.
        if (!IsPostBack)
        {
            FillAgents();
            FillCountry();

        }
    }

    void FillCountry()
    {
        DropDownList1.DataSource = AP.GetCountries();
        DropDownList1.DataTextField = "countryname";
        DropDownList1.DataValueField = "country_id";
        DropDownList1.DataBind();
        ListItem item = new ListItem();          // for select country
        item.Text = "--Select--";
        item.Value = "0";
        DropDownList1.Items.Insert(0, item);
    }

    void FillAgents()
    {
        DataList1.DataSource = AP.GetAgents();
        DataList1.DataBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // All three levels need a real choice: both the placeholder text and empty text are
        // rejected, so picking only a country shows the alert.
        if (DropDownList1.SelectedItem.Text != "--Select--" && DropDownList1.SelectedItem.Text != "" && DropDownList2.SelectedItem.Text != "--Select--" && DropDownList2.SelectedItem.Text != "" && DropDownList3.SelectedItem.Text != "--Select--" && DropDownList3.SelectedItem.Text != "")
        {
            AP.a_name = TextBox1.Text;
            AP.a_country = DropDownList1.SelectedItem.Text;
            AP.a_state = DropDownList2.SelectedItem.Text;
            AP.a_city = DropDownList3.SelectedItem.Text;
            FillSearchAgents(AP);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Please Select Proper Country,State,City');", true);
        }
    }

    void FillSearchAgents(AccomodationProperty AP)
    {
        DataList1.DataSource = AP.SearchAgents(AP);
        DataList1.DataBind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // States are looked up by the selected country's name text, not by its country_id value.
        DropDownList2.DataSource = AP.GetStateByCountry(DropDownList1.SelectedItem.Text);
        DropDownList2.DataTextField = "statename";
        DropDownList2.DataValueField = "state_id";
        DropDownList2.DataBind();
        ListItem item = new ListItem();          // for select state
        item.Text = "--Select--";
        item.Value = "0";
        DropDownList2.Items.Insert(0, item);
    }
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Cities are likewise fetched by the state's name text rather than its state_id.
        DropDownList3.DataSource = AP.GetCitiesbyState(DropDownList2.SelectedItem.Text);
        DropDownList3.DataTextField = "cityname";
        DropDownList3.DataValueField = "city_id";
        DropDownList3.DataBind();
        ListItem item = new ListItem();          // for select city
        item.Text = "--Select--";
        item.Value = "0";
        DropDownList3.Items.Insert(0, item);
    }
}
