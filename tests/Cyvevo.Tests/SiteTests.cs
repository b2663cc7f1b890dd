/*
 * Sends HTTP requests to the running site and checks the returned HTML with regular expressions.
 * Get fetches a page, Select cuts out one select element by id, and OnChange and Options read its
 * handler and its value=text pairs. Entries builds the expected lists from the XML data files
 * under SITE_ROOT, so expectations follow the data. The tests cover the home pages, the cascading
 * dropdown page, the Ddl endpoint for each level, and output-cache timing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Cyvevo.Tests
{
    // Requests to the site that ./run.sh test serves at SITE_URL
    public class SiteTests
    {
        static readonly string SiteUrl = Environment.GetEnvironmentVariable("SITE_URL");
        static readonly string SiteRoot = Environment.GetEnvironmentVariable("SITE_ROOT");

        static string Get(string path)
        {
            using (var client = new WebClient())
            {
                // The path is appended as is, so it must start with "/". An error status makes
                // DownloadString throw, which fails the test.
                return client.DownloadString(SiteUrl + path);
            }
        }

        static string Select(string html, string id)
        {
            // The lazy match with Singleline stops at the first closing tag, even across lines.
            // The id must directly follow "<select ". With no match the result is "", so later
            // asserts see no options.
            return Regex.Match(html, "<select id=\"" + id + "\".*?</select>", RegexOptions.Singleline).Value;
        }

        static string OnChange(string select)
        {
            // Decoding turns HTML-encoded characters in the attribute back into plain ones, so the
            // expected scripts can be written with literal quotes.
            return WebUtility.HtmlDecode(Regex.Match(select, "onchange=\"([^\"]*)\"").Groups[1].Value);
        }

        static string[] Options(string select)
        {
            // An option with empty value and text yields "=", which lines up with the empty entry
            // that Entries puts first.
            return Regex.Matches(select, "<option value=\"([^\"]*)\">([^<]*)<").Cast<Match>()
                .Select(m => m.Groups[1].Value + "=" + m.Groups[2].Value).ToArray();
        }

        // the empty entry, then id=name of each element of the data file under the parent
        static string[] Entries(string dataFile, string element, string parentId)
        {
            // A null parentId keeps every element, as for countries. Otherwise the attributes are
            // compared as strings, so "2" picks cities whose parentId is "2". An element without
            // id or name throws.
            return new[] { "=" }.Concat(XElement.Load(Path.Combine(SiteRoot, "App_Data", dataFile)).Elements(element)
                .Where(e => parentId == null || (string)e.Attribute("parentId") == parentId)
                .Select(e => e.Attribute("id").Value + "=" + e.Attribute("name").Value)).ToArray();
        }

        [Theory]
        [InlineData("/", "Welcome to ASP.NET MVC!")]
        [InlineData("/Home/Index", "Welcome to ASP.NET MVC!")]
        [InlineData("/Default.aspx", "Welcome to ASP.NET MVC!")]
        [InlineData("/Home/About", "<h2>About</h2>")]
        public void HomePagesAnswer(string path, string text)
        {
            Assert.Contains(text, Get(path));
        }

        [Fact]
        public void DdlSampleListsCountriesAndWiresEachLevelToTheNext()
        {
            string page = Get("/DdlSample");

            Assert.Equal(Entries("countries.xml", "country", null), Options(Select(page, "Country")));
            // Country clears the Suburb and Street lists, then requests City children and passes
            // the remaining levels "Suburb,Street" on.
            Assert.Equal("ClearChilds('Suburb');ClearChilds('Street');GetChilds(this.id, 'Ddl_Keys_Address', 'City', 'Ddl_City', 'Suburb,Street');",
                         OnChange(Select(page, "Country")));
            Assert.Equal("ClearChilds('Street');GetChilds(this.id, 'Ddl_Keys_Address', 'Suburb', 'Ddl_Suburb', 'Street');",
                         OnChange(Select(page, "City")));
            Assert.Equal("GetChilds(this.id, 'Ddl_Keys_Address', 'Street', 'Ddl_Street', '');", OnChange(Select(page, "Suburb")));
            // Street is the last level, so it gets no handler.
            Assert.DoesNotContain("onchange", Select(page, "Street"));
            Assert.Contains("value=\"Other info\"", page);
        }

        [Fact]
        public void DdlReturnsTheChildrenOfOneParentWiredWithTheNextKey()
        {
            // The URL segments mirror the GetChilds arguments: key set, parent id 2, child level,
            // name, and the levels still below.
            string cities = Select(Get("/Ddl/Ddl_Keys_Address/2/City/Ddl_City/Suburb,Street"), "City");
            Assert.Equal(Entries("cities.xml", "city", "2"), Options(cities));
            Assert.Equal("ClearChilds('Street');GetChilds(this.id, 'Ddl_Keys_Address', 'Suburb', 'Ddl_Suburb', 'Street');", OnChange(cities));

            string suburbs = Select(Get("/Ddl/Ddl_Keys_Address/1/Suburb/Ddl_Suburb/Street"), "Suburb");
            Assert.Equal(Entries("suburbs.xml", "suburb", "1"), Options(suburbs));
            Assert.Equal("GetChilds(this.id, 'Ddl_Keys_Address', 'Street', 'Ddl_Street', '');", OnChange(suburbs));

            // At the last level there is no trailing segment, and the returned list carries no
            // handler.
            string streets = Select(Get("/Ddl/Ddl_Keys_Address/1/Street/Ddl_Street"), "Street");
            Assert.Equal(Entries("streets.xml", "street", "1"), Options(streets));
            Assert.DoesNotContain("onchange", streets);
        }

        [Fact]
        public void CacheTestAnswersAndTheDdlEndpointIsServedFromTheOutputCache()
        {
            Assert.Contains("<h2>Cache test</h2>", Get("/CacheTest"));

            // a parent that no earlier request named, so that the first load is not cached yet
            string url = "/Ddl/Ddl_Keys_Address/" + new Random().Next(1000, int.MaxValue) + "/Street/Ddl_Street";
            var clock = Stopwatch.StartNew();
            string first = Get(url);
            // The 500 ms lower bound shows that this request was not yet cached.
            Assert.True(clock.ElapsedMilliseconds >= 500, "the first load waits out the action's sleep");
            clock.Restart();
            Assert.Equal(first, Get(url));
            // Under 450 ms, well below the first load's minimum, the same body must come without
            // running the action again.
            Assert.True(clock.ElapsedMilliseconds < 450, "the second load comes from the output cache");
        }
    }
}
