/*
 * Integration tests that drive a running Default.aspx over HTTP on localhost:8080. Each postback
 * is rebuilt from the hidden fields scraped from the previous response, plus the posted inputs and
 * the pressed button. Assertions read the rendered grid and label with regexes, so they depend on
 * the exact markup. The tests share one HttpClient and server-side data, and the last test renames
 * employee 3.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
namespace TestWebApplication.Tests
{
    /// <summary>
    /// Drives the page that start.sh serves, as a browser does.
    /// </summary>
    public class DefaultPageTests
    {
        private static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://localhost:8080/") };

        /// <summary>
        /// Posts the page back with its hidden fields, the given fields and the name of the pressed button.
        /// </summary>
        private static async Task<string> PostBack(string page, params string[] fields)
        {
            // Matches only hidden inputs whose attributes come in the order type, name, id, value,
            // and drops any others. Values are HTML-decoded because the page encodes them inside
            // attributes, but the form must post the raw text.
            List<KeyValuePair<string, string>> form = Regex.Matches(page, "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Select(m => KeyValuePair.Create(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
            // Fields are name/value pairs, so ("txtEmpId", "2", "btnEmployee", "Find name") adds
            // two entries, and an odd count throws on fields[i + 1].
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(KeyValuePair.Create(fields[i], fields[i + 1]));
            }
            HttpResponseMessage response = await Client.PostAsync("Default.aspx", new FormUrlEncodedContent(form));
            // An error status throws HttpRequestException, and the last test relies on that
            // exception.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        private static string NameInGrid(string page, string id)
        {
            // The id goes into the pattern unescaped, and a missing row yields an empty string
            // rather than null.
            return Regex.Match(page, "<td>" + id + "</td><td>([^<]*)</td>").Groups[1].Value;
        }

        [Fact]
        public async Task GridListsTheEmployees()
        {
            string page = await Client.GetStringAsync("");
            Assert.Contains("<th scope=\"col\">Id</th><th scope=\"col\">Emp_Name</th>", page);
            // The sequence must be exactly 1, 2, 3 in that order, so any other numeric cell would
            // break this assertion.
            Assert.Equal(new[] { "1", "2", "3" }, Regex.Matches(page, "<td>(\\d+)</td>").Select(m => m.Groups[1].Value));
        }

        [Fact]
        public async Task LookupShowsTheNameAndClearsItForAnIdWithNoRow()
        {
            string page = await Client.GetStringAsync("");
            page = await PostBack(page, "txtEmpId", "2", "btnEmployee", "Find name");
            string name = NameInGrid(page, "2");
            Assert.NotEmpty(name);
            Assert.Contains("<span id=\"lblEmpName\">" + name + "</span>", page);
            page = await PostBack(page, "txtEmpId", "99", "btnEmployee", "Find name");
            // An id with no row must clear the name left over from the previous lookup.
            Assert.Contains("<span id=\"lblEmpName\"></span>", page);
        }

        [Fact]
        public async Task UpdateShowsTheNewNameAtOnceAnEmptyNameChangesNothingAndAFailureIsShown()
        {
            // Ticks make the name differ on each run, so a value left over from an earlier run
            // cannot satisfy the assertion.
            string name = "Name" + DateTime.Now.Ticks;
            string page = await Client.GetStringAsync("");
            page = await PostBack(page, "txtEId", "3", "txtEName", name, "btnUpdate", "Update");
            Assert.Equal(name, NameInGrid(page, "3"));
            page = await PostBack(page, "txtEId", "3", "txtEName", "", "btnUpdate", "Update");
            Assert.Equal(name, NameInGrid(page, "3"));
            // The server is expected to fail on this name, and PostBack turns the error status
            // into HttpRequestException.
            await Assert.ThrowsAsync<HttpRequestException>(() => PostBack(page, "txtEId", "3", "txtEName", new string('x', 60), "btnUpdate", "Update"));
        }
    }
}
