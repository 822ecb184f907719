/*
 * Lists the properties of the agent whose user id the query string carries, on every load
 * including postbacks.
 */
using System;

public partial class Buyer_View_Individual_Agent_Primary_LIstings : System.Web.UI.Page
{
    AccomodationProperty AP = new AccomodationProperty();
    protected void Page_Load(object sender, EventArgs e)
    {
        DataList1.DataSource = AP.GetPropertybyUserid(Convert.ToInt16(Request.QueryString["userid"]));
        DataList1.DataBind();
    }
}
