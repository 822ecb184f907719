/*
 * Runs the web site for the tests and drives it over HTTP. Site finds the repository by walking up
 * to start.sh and builds a temporary database from schema.sql plus the seeded rows. It then starts
 * start.sh on a free port with that database in DREAMHOUSE_DB and waits until the buyer page
 * answers; Dispose stops the server and deletes the file. SiteCollection has xUnit create one Site
 * for every class in the Site collection. Browser keeps cookies, so the session survives between
 * requests, and re-sends each page's form the way a browser posts back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// Starts the site through the README's start, on a fresh database holding only the rows below.
public class Site : IDisposable
{
    /// <summary>
    /// The rows are inserted without column lists, so each tuple must follow the column order that
    /// schema.sql declares.
    /// </summary>
    const string Rows = @"
INSERT INTO country VALUES (1, 'India'), (2, 'Canada');
INSERT INTO state VALUES (1, 'Kerala', 1), (2, 'Goa', 1), (3, 'Ontario', 2);
INSERT INTO city VALUES (1, 'Kochi', 1), (2, 'Kollam', 1), (3, 'Toronto', 3);
INSERT INTO users VALUES (1, 'Sea View Realty', 'Residential', '12 Marine Drive', 1, '682001', '0484 200100'),
    (2, 'Harbour Agents', 'Commercial', '4 Quay Road', 1, '682002', '0484 200200'),
    (3, 'Sea Breeze Homes', 'Residential', '7 Canal Street', 1, '682003', '0484 200300'),
    (4, 'Sea Shell Homes', 'Residential', '2 Beach Road', 2, '691001', '0474 300100'),
    (5, 'Lake Shore Estates', 'Residential', '80 Bay Street', 3, 'M5J 2N8', '416 555 0199');
INSERT INTO property VALUES (1, 1, 'Harbour Villa', '3 Fort Road', 1, 'Sale', '682001', 'Villa', 'L-1001', 'Available', '~/Image/villa.jpg'),
    (2, 1, 'Palm Flat', '9 Palm Lane', 2, 'Rent', '691002', 'Apartment', 'L-1002', 'Let', '~/Image/flat.jpg'),
    (3, 2, 'Quay Office', '4 Quay Road', 1, 'Sale', '682002', 'Office', 'L-2001', 'Available', '');
INSERT INTO adsplan VALUES (1, 'Basic', 30, 10, 1, 'One listing'), (2, 'Premium', 90, 25, 5, 'Five listings');
INSERT INTO ads VALUES (1, 1, 'Summer sale', 1, 1, 'Villa by the sea', '2026-03-20', '2026-04-19'),
    (2, 2, 'Office sale', 3, 2, 'Quay office', '2026-03-20', '2026-06-18'),
    (3, 1, 'Old offer', 2, 2, 'Flat to let', '2026-03-20', '2026-06-18');
";
    public readonly Uri Root;
    /// <summary>
    /// A new GUID per Site gives each run its own database file.
    /// </summary>
    readonly string db = Path.Combine(Path.GetTempPath(), "dreamhouse-test-" + Guid.NewGuid() + ".db");
    readonly Process server;

    public Site()
    {
        // Walks up from the folder of the test binaries; the repository root is the first folder
        // holding start.sh.
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "start.sh"))) repo = Path.GetDirectoryName(repo);
        Sql(File.ReadAllText(Path.Combine(repo, "src", "App_Data", "schema.sql")) + Rows);
        // Binding port 0 lets the system pick a free port, which is released at once so the server
        // can take it.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // The server reads its port and its database path from these environment variables.
        ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh"));
        start.Environment["PORT"] = port.ToString();
        start.Environment["DREAMHOUSE_DB"] = db;
        server = Process.Start(start);
        Root = new Uri("http://127.0.0.1:" + port + "/");
        using HttpClient http = new HttpClient();
        // Up to 120 tries, one second apart. While the server starts, refused connections surface
        // through .Result as AggregateException and, like error statuses, only mean it is not
        // ready yet.
        for (int i = 0; i < 120; i++)
        {
            try
            {
                if (http.GetAsync(new Uri(Root, "Buyer/Default.aspx")).Result.IsSuccessStatusCode) return;
            }
            catch (AggregateException) { }
            Thread.Sleep(1000);
        }
        throw new TimeoutException("The site did not start");
    }

    // Runs SQL on the site's database with the sqlite3 shell and returns what it prints.
    public string Sql(string sql)
    {
        // The script goes to standard input; closing it ends the input, so the shell runs the
        // script and exits.
        Process shell = Process.Start(new ProcessStartInfo("sqlite3", db) { RedirectStandardInput = true, RedirectStandardOutput = true });
        shell.StandardInput.Write(sql);
        shell.StandardInput.Close();
        // Output is read to the end before WaitForExit so that a full pipe cannot stall the shell.
        // With default settings sqlite3 separates columns with |.
        string output = shell.StandardOutput.ReadToEnd().Trim();
        shell.WaitForExit();
        return output;
    }

    public void Dispose()
    {
        // kill sends the default termination signal to the server process started here. Both waits
        // finish before the database file is removed.
        Process.Start("kill", server.Id.ToString()).WaitForExit();
        server.WaitForExit();
        File.Delete(db);
    }
}

/// <summary>
/// ICollectionFixture makes xUnit build one Site for all classes marked with this collection and
/// dispose it after the last of them. Classes in one collection do not run in parallel with each
/// other.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site> { }

// Uses the pages as a browser does: GET, then POST the form back with its hidden fields and chosen values.
public class Browser
{
    /// <summary>
    /// The cookie container carries the session cookie, so the signed-in state persists across Get
    /// and Post.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    readonly Uri root;
    /// <summary>
    /// The address of the last response after redirects; relative Get paths and every Post use it.
    /// </summary>
    public Uri Url;
    public string Page;

    public Browser(Site site)
    {
        root = site.Root;
    }

    public void Get(string path)
    {
        Load(http.GetAsync(new Uri(Url ?? root, path)).Result);
    }

    // Posts the form back as if the control with this ID raised the postback, with these (ID, value) pairs set.
    public void Post(string target, string argument = "", params string[] fields)
    {
        // Hidden inputs and enabled text inputs keep their current values, view state included.
        // Other input types, buttons among them, are left out, so a button counts as clicked only
        // when it is passed in fields.
        Dictionary<string, string> form = Inputs().Where(a => a["type"] == "hidden" || a["type"] == "text" && !a.ContainsKey("disabled"))
            .ToDictionary(a => a["name"], a => a.GetValueOrDefault("value", ""));
        // Each select posts its option marked selected or, when none is marked, its first option,
        // as a browser does.
        foreach (Match select in Regex.Matches(Page, "<select [^>]*name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
        {
            Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!option.Success) option = Regex.Match(select.Value, "<option value=\"([^\"]*)\"");
            if (option.Success) form[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
        }
        // A null target leaves __EVENTTARGET empty, so ASP.NET raises the click of the button
        // given in fields instead.
        form["__EVENTTARGET"] = target == null ? "" : Name(target);
        form["__EVENTARGUMENT"] = argument;
        // fields alternates ID and value. Name expands each ID, and these pairs override the
        // collected values.
        for (int i = 0; i < fields.Length; i += 2) form[Name(fields[i])] = fields[i + 1];
        Load(http.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
    }

    void Load(HttpResponseMessage response)
    {
        // A failing status fails the test, with the whole response in the message.
        Assert.True(response.IsSuccessStatusCode, response.ToString());
        // After HttpClient follows redirects, RequestMessage is the last request, so Url is the
        // page actually shown.
        Url = response.RequestMessage.RequestUri;
        Page = response.Content.ReadAsStringAsync().Result;
    }

    IEnumerable<Dictionary<string, string>> Inputs()
    {
        // Each input tag becomes a map of its attributes with decoded values. Post and Value
        // expect every input to carry type and name.
        return Regex.Matches(Page, "<input [^>]*>").Select(input => Regex.Matches(input.Value, "([\\w-]+)=\"([^\"]*)\"")
            .ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value)));
    }

    // The page's full name of a control, from the end of it: "Button1", "DataList1$ctl01$Button3".
    string Name(string id)
    {
        // Matches a name that ends in $ followed by the id and then a quote or &, so the id needs
        // at least one naming prefix. The first such name in the page wins, and no match yields an
        // empty string.
        return Regex.Match(Page, "[\\w$]+\\$" + Regex.Escape(id) + "(?=[\"'&])").Value;
    }

    public string Value(string id)
    {
        // Single throws unless exactly one input name ends with $ followed by the id.
        return Inputs().Single(a => a["name"].EndsWith("$" + id))["value"];
    }

    public string[] Options(string id)
    {
        // Takes the first select whose name ends with $ followed by the id. Its options come in
        // page order, placeholder included, with decoded text.
        string select = Regex.Match(Page, "<select [^>]*name=\"[^\"]*\\$" + id + "\".*?</select>", RegexOptions.Singleline).Value;
        return Regex.Matches(select, "<option[^>]*>([^<]*)").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
    }

    // The texts of the labels with this ID in a container, in every item of a list: ("DataList1", "Label4").
    public string[] Texts(string container, string id)
    {
        // Matches an element whose id is the bare id, or that ends with _container_, an optional
        // ctlNN_ prefix and the id, plus an optional _N index. It captures the text up to the next
        // tag: for example ContentPlaceHolder1_DataList1_Label4_2 gives the third item's Label4.
        return Regex.Matches(Page, "id=\"(\\w*_" + container + "_(ctl\\d+_)?)?" + id + "(_\\d+)?\"[^>]*>([^<]*)<").Select(m => WebUtility.HtmlDecode(m.Groups[4].Value)).ToArray();
    }

    public string[] Alerts()
    {
        // Collects the messages of alert('...') calls written into the page, in page order; each
        // message ends at its first single quote.
        return Regex.Matches(Page, "alert\\('([^']*)'\\)").Select(m => m.Groups[1].Value).ToArray();
    }
}
