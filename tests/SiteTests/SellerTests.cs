/*
 * Drives the seller page as user 1. The tests cover the ad packages, own properties and own ads,
 * choosing a package, creating an ad, and showing, viewing and deleting an existing ad. Each
 * checks the rendered page and, through Site.Sql, the database. Every test in the Site collection
 * shares that database, so tests that change ads use their own ad names or check with Contains
 * rather than whole lists. Each test signs in anew, since the constructor starts a fresh browser.
 */
using System;
using Xunit;

[Collection("Site")]
public class SellerTests
{
    readonly Site site;
    readonly Browser browser;
    /// <summary>
    /// Read once per test instance; the expected dates on the page and in the database are derived
    /// from it.
    /// </summary>
    readonly DateTime today = DateTime.Today;

    public SellerTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
        browser.Get("Seller/Default.aspx");
    }

    void SignInAndOpenAdsTab()
    {
        // The sign-in form redirects back to the seller page. Argument 0 then reaches
        // TabContainer.RaisePostBackEvent, which makes the first tab active.
        browser.Post(null, "", "TextBox1", "1", "Button1", "Sign In");
        browser.Post("TabContainer1", "0");
    }

    void CreateAd(string name, string property)
    {
        SignInAndOpenAdsTab();
        // ctl01 is the second item of the package list, Premium in the seeded rows.
        browser.Post(null, "", "DataList1$ctl01$Button3", "Select Package");
        // The property value is a property_id; 0 is the placeholder option.
        browser.Post(null, "", "TextBox1", name, "TextBox2", "Two rooms", "DropDownList1", property, "Button1", "Create New Ads");
    }

    [Fact]
    public void SignedOutGoesToSignInAndBack()
    {
        // The constructor's GET was redirected, and Load recorded the final address.
        Assert.Equal("/Visitor/DreamHouse.aspx", browser.Url.AbsolutePath);
        browser.Post(null, "", "TextBox1", "1", "Button1", "Sign In");
        Assert.Equal("/Seller/Default.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void ListsPackagesOwnPropertiesAndOwnAds()
    {
        SignInAndOpenAdsTab();
        // Packages come in plan_id order, one label per column of the seeded adsplan rows.
        Assert.Equal(new[] { "Basic", "Premium" }, browser.Texts("DataList1", "Label6"));
        Assert.Equal(new[] { "30", "90" }, browser.Texts("DataList1", "Label15"));
        Assert.Equal(new[] { "10", "25" }, browser.Texts("DataList1", "Label16"));
        Assert.Equal(new[] { "1", "5" }, browser.Texts("DataList1", "Label17"));
        Assert.Equal(new[] { "One listing", "Five listings" }, browser.Texts("DataList1", "Label18"));
        // Office sale belongs to userid 2, so it must not appear among user 1's ads.
        Assert.Contains("Summer sale", browser.Options("DropDownList29"));
        Assert.DoesNotContain("Office sale", browser.Options("DropDownList29"));
    }

    [Fact]
    public void SelectPackageShowsTheFormWithItsDates()
    {
        SignInAndOpenAdsTab();
        browser.Post(null, "", "DataList1$ctl01$Button3", "Select Package");
        Assert.Equal("Premium", browser.Value("TextBox4"));
        Assert.Equal(new[] { "Select PropertyName", "Harbour Villa", "Palm Flat" }, browser.Options("DropDownList1"));
        // Premium's start is today and its end 90 days later, both shown as day/month/year.
        Assert.Equal(new[] { today.ToString("dd/MM/yyyy") }, browser.Texts("ContentPlaceHolder1", "Label7"));
        Assert.Equal(new[] { today.AddDays(90).ToString("dd/MM/yyyy") }, browser.Texts("ContentPlaceHolder1", "Label8"));
    }

    [Fact]
    public void CreateAdStoresItForTheSellerPackageAndProperty()
    {
        CreateAd("Sunny flat", "2");
        Assert.Equal(new[] { "Ads Successfully Created" }, browser.Alerts());
        Assert.Contains("Sunny flat", browser.Options("DropDownList29"));
        // sqlite3 prints columns joined by |. date() drops any time part, so only the day is
        // compared.
        Assert.Equal("1|2|2|Two rooms|" + today.ToString("yyyy-MM-dd") + "|" + today.AddDays(90).ToString("yyyy-MM-dd"),
            site.Sql("SELECT userid, property_id, plan_id, description, date(start_date), date(end_date) FROM ads WHERE advname = 'Sunny flat';"));
    }

    [Fact]
    public void CreateAdWithoutPropertyStoresNothing()
    {
        CreateAd("Unplaced ad", "0");
        // Value 0 is the placeholder, so the page alerts and inserts no row.
        Assert.Equal(new[] { "Select PropertyName" }, browser.Alerts());
        Assert.Equal("0", site.Sql("SELECT count(*) FROM ads WHERE advname = 'Unplaced ad';"));
    }

    [Fact]
    public void ChosenAdShowsItsDetailsItsListingAndIsDeleted()
    {
        SignInAndOpenAdsTab();
        // Value 3 is adv_id 3, an ad of user 1 on property 2 under the Premium package.
        browser.Post("DropDownList29", "", "DropDownList29", "3");
        Assert.Equal(new[] { "Old offer", "Premium", "5", "90" },
            Array.ConvertAll(new[] { "Label2", "Label8", "Label14", "Label16" }, id => browser.Texts("DataList2", id)[0]));
        // The end date is parsed rather than compared as text, so the display format does not
        // matter.
        Assert.Equal(new DateTime(2026, 6, 18), DateTime.Parse(browser.Texts("DataList2", "Label19")[0]));
        browser.Post(null, "", "DataList2$ctl00$Button3", "View Listing");
        // The stored ~/Image path is rendered relative to the Seller folder.
        Assert.Contains("src=\"../Image/flat.jpg\"", browser.Page);
        Assert.Equal(new[] { "Palm Flat", "9 Palm Lane", "Kollam", "India", "Rent", "691002", "Apartment", "L-1002", "Let" },
            Array.ConvertAll(new[] { "Label2", "Label4", "Label6", "Label8", "Label17", "Label12", "Label10", "Label18", "Label14" }, id => browser.Texts("DataList3", id)[0]));
        // Posting a list's already selected value raises no change, so the placeholder is chosen
        // first and the ad's details are bound anew before deleting.
        browser.Post("DropDownList29", "", "DropDownList29", "0");
        browser.Post("DropDownList29", "", "DropDownList29", "3");
        browser.Post(null, "", "DataList2$ctl00$Button8", "Delete Ads");
        Assert.DoesNotContain("Old offer", browser.Options("DropDownList29"));
        // The row itself is gone from the database, not just hidden from the list.
        Assert.Equal("0", site.Sql("SELECT count(*) FROM ads WHERE adv_id = 3;"));
    }
}
