/*
 * Reads and writes the site's SQLite data through ADO.NET: the location lists, agents with their
 * places, properties, ad packages and ads. Every public method builds one SQL text and hands its
 * values to Query or Execute. Those pass the values to Command, which binds them by position as
 * @p0, @p1 and so on and creates a fresh connection for each call. Read methods return a filled
 * DataTable. SearchAgents, InsertAds and DeleteAds take their values from the public fields of the
 * instance passed in, not from the one they are called on.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// Reads and writes the site's locations, agents, properties, ad packages and ads.
/// </summary>
public class AccomodationProperty
{
    /// <summary>
    /// Callers fill these before SearchAgents, InsertAds or DeleteAds, which read them only through
    /// the instance passed in.
    /// </summary>
    public string a_name, a_country, a_state, a_city, advname, description;
    public int userid, property_id, plan_id, plan_validity, adv_id;
    public DateTime startdate, enddate;

    // A city c with its state s and country n.
    const string Place = " JOIN state s ON s.state_id = c.state_id JOIN country n ON n.country_id = s.country_id";
    /// <summary>
    /// Renames cityname, statename and countryname to city, state and country. The joins are inner,
    /// so a user whose city, state or country row is missing is left out.
    /// </summary>
    const string Agents = "SELECT u.userid, u.firstname, u.propertytype, u.address, c.cityname AS city, s.statename AS state, n.countryname AS country, u.pincode, u.contactnumber"
        + " FROM users u JOIN city c ON c.city_id = u.city_id" + Place;
    /// <summary>
    /// Callers append WHERE clauses after it. GetAdsbyAdsid nests it as a subquery so that each ad
    /// comes with its property's city and country names.
    /// </summary>
    const string Properties = "SELECT p.*, c.cityname, n.countryname FROM property p JOIN city c ON c.city_id = p.city_id" + Place;

    // The start names the database in DREAMHOUSE_DB; else web.config's connection string holds it.
    static SqliteCommand Command(string sql, object[] values)
    {
        // A set environment variable wins over web.config. Its value is a file path, made into a
        // Data Source connection string.
        string file = Environment.GetEnvironmentVariable("DREAMHOUSE_DB");
        SqliteCommand cmd = new SqliteCommand(sql, new SqliteConnection(file != null ? "Data Source=" + file
            : ConfigurationManager.ConnectionStrings["DreamHouse"].ConnectionString));
        // Value i is bound to @p{i}, so the SQL must use @p0, @p1 and so on in the order the
        // values are passed: SearchAgents passes country, state, city and name as @p0 to @p3.
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd;
    }

    static DataTable Query(string sql, params object[] values)
    {
        DataTable table = new DataTable();
        // Disposing cmd.Connection closes this call's own connection. Fill opens a closed
        // connection itself and closes it again, so no Open call is needed here.
        using (SqliteCommand cmd = Command(sql, values))
        using (cmd.Connection)
        {
            new SqliteDataAdapter(cmd).Fill(table);
        }
        return table;
    }

    static void Execute(string sql, params object[] values)
    {
        using (SqliteCommand cmd = Command(sql, values))
        using (cmd.Connection)
        {
            // ExecuteNonQuery, unlike the adapter's Fill, needs an already open connection.
            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
        }
    }

    public DataTable GetCountries()
    {
        return Query("SELECT country_id, countryname FROM country ORDER BY countryname");
    }

    public DataTable GetStateByCountry(string countryname)
    {
        return Query("SELECT s.state_id, s.statename FROM state s JOIN country n ON n.country_id = s.country_id WHERE n.countryname = @p0 ORDER BY s.statename", countryname);
    }

    public DataTable GetCitiesbyState(string statename)
    {
        return Query("SELECT c.city_id, c.cityname FROM city c JOIN state s ON s.state_id = c.state_id WHERE s.statename = @p0 ORDER BY c.cityname", statename);
    }

    public DataTable GetAgents()
    {
        return Query(Agents + " ORDER BY u.userid");
    }

    public DataTable SearchAgents(AccomodationProperty AP)
    {
        // Country, state and city must match by exact name. The name text is wrapped in %, so
        // empty text matches every agent in that city and "Sea" matches any first name holding it;
        // SQLite's LIKE ignores ASCII case.
        return Query(Agents + " WHERE n.countryname = @p0 AND s.statename = @p1 AND c.cityname = @p2 AND u.firstname LIKE '%' || @p3 || '%' ORDER BY u.userid",
            AP.a_country, AP.a_state, AP.a_city, AP.a_name);
    }

    public DataTable GetAdsPlan()
    {
        return Query("SELECT * FROM adsplan ORDER BY plan_id");
    }

    public DataTable GetAdsPlanName(int plan_id)
    {
        return Query("SELECT * FROM adsplan WHERE plan_id = @p0", plan_id);
    }

    public DataTable GetPropertybyUserid(int userid)
    {
        return Query(Properties + " WHERE p.userid = @p0 ORDER BY p.property_id", userid);
    }

    public DataTable GetAdsbyUser(int userid)
    {
        return Query("SELECT adv_id, advname FROM ads WHERE userid = @p0 ORDER BY adv_id", userid);
    }

    public DataTable GetAdsbyAdsid(int adv_id)
    {
        // The joins are inner, so an ad whose plan or property row is missing yields an empty
        // table.
        return Query("SELECT a.adv_id, a.advname, a.start_date, a.end_date, d.plan_name, d.no_of_listing, d.plan_validity, p.*"
            + " FROM ads a JOIN adsplan d ON d.plan_id = a.plan_id JOIN (" + Properties + ") p ON p.property_id = a.property_id WHERE a.adv_id = @p0", adv_id);
    }

    public void InsertAds(AccomodationProperty AP)
    {
        // adv_id is not supplied; the seven values fill @p0 to @p6 in the listed column order.
        Execute("INSERT INTO ads (userid, advname, property_id, plan_id, description, start_date, end_date) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
            AP.userid, AP.advname, AP.property_id, AP.plan_id, AP.description, AP.startdate, AP.enddate);
    }

    public void DeleteAds(AccomodationProperty AP)
    {
        Execute("DELETE FROM ads WHERE adv_id = @p0", AP.adv_id);
    }
}
