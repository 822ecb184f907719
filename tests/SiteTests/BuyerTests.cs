/*
 * Drives the buyer page through Browser against the shared Site server and its seeded rows. It
 * checks the agent list, the cascading country, state and city lists, the agent search and the
 * link to one agent's listings. xUnit builds a new instance per test, so each test starts with its
 * own cookies on a freshly loaded buyer page.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class BuyerTests
{
    readonly Browser browser;

    public BuyerTests(Site site)
    {
        browser = new Browser(site);
        browser.Get("Buyer/Default.aspx");
    }

    void ChooseLocation()
    {
        // Each selection is posted as raised by the list itself. Value 1 picks the country whose
        // states are Goa and Kerala, then the state whose cities are Kochi and Kollam.
        browser.Post("DropDownList1", "", "DropDownList1", "1");
        browser.Post("DropDownList2", "", "DropDownList2", "1");
    }

    [Fact]
    public void OpeningListsEveryAgentAndTheCountries()
    {
        Assert.Equal(new[] { "Sea View Realty", "Harbour Agents", "Sea Breeze Homes", "Sea Shell Homes", "Lake Shore Estates" }, browser.Texts("DataList1", "Label4"));
        string[] fields = { "Label3", "Label4", "Label5", "Label17", "Label19", "Label20", "Label22", "Label16", "Label28" };
        // Item 4 is the fifth agent by userid, the one seeded in the other country, so each name
        // joined through city, state and country is checked.
        Assert.Equal(new[] { "5", "Lake Shore Estates", "Residential", "80 Bay Street", "Toronto", "Ontario", "Canada", "M5J 2N8", "416 555 0199" },
            fields.Select(id => browser.Texts("DataList1", id)[4]));
        Assert.Equal(new[] { "--Select--", "Canada", "India" }, browser.Options("DropDownList1"));
    }

    [Fact]
    public void ChoosingCountryThenStateFillsTheirLists()
    {
        browser.Post("DropDownList1", "", "DropDownList1", "1");
        Assert.Equal(new[] { "--Select--", "Goa", "Kerala" }, browser.Options("DropDownList2"));
        browser.Post("DropDownList2", "", "DropDownList2", "1");
        Assert.Equal(new[] { "--Select--", "Kochi", "Kollam" }, browser.Options("DropDownList3"));
    }

    [Fact]
    public void SearchListsTheAgentsThereWhoseNameHoldsTheText()
    {
        ChooseLocation();
        // TextBox1 keeps its empty value, which matches every name. Three agents sit in the chosen
        // city; the other two live elsewhere.
        browser.Post(null, "", "DropDownList3", "1", "Button1", "Search");
        Assert.Equal(new[] { "Sea View Realty", "Harbour Agents", "Sea Breeze Homes" }, browser.Texts("DataList1", "Label4"));
        browser.Post(null, "", "DropDownList3", "1", "TextBox1", "Sea", "Button1", "Search");
        Assert.Equal(new[] { "Sea View Realty", "Sea Breeze Homes" }, browser.Texts("DataList1", "Label4"));
        Assert.Empty(browser.Alerts());
    }

    [Fact]
    public void SearchWithoutCityAsksForTheLocation()
    {
        ChooseLocation();
        // DropDownList3 stays on its first option, the placeholder, so the page alerts instead of
        // searching and the list still holds all five agents.
        browser.Post(null, "", "TextBox1", "Sea", "Button1", "Search");
        Assert.Equal(new[] { "Please Select Proper Country,State,City" }, browser.Alerts());
        Assert.Equal(5, browser.Texts("DataList1", "Label4").Length);
    }

    [Fact]
    public void AgentLinkOpensTheirListings()
    {
        // The link is read from the page and resolved against the buyer page's address. Userid 1
        // owns two seeded properties; the third belongs to userid 2.
        browser.Get(Regex.Match(browser.Page, "href=\"(View_Individual_Agent_Primary_LIstings.aspx\\?userid=1)\"").Groups[1].Value);
        Assert.Equal(new[] { "Harbour Villa", "Palm Flat" }, browser.Texts("DataList1", "Label1"));
        Assert.Equal(new[] { "Kochi", "Kollam" }, browser.Texts("DataList1", "Label3"));
    }
}
