/*
 * End-to-end tests of the Razor pages: each test creates records through the modal forms with
 * antiforgery tokens, then reads the list and edit pages back as HTML. Menu output is checked
 * against permission settings.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Zalvotia.Ics.TraiotManagement.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh factory and database
    /// file, released in Dispose.
    /// </summary>
    public class PageTests : IDisposable
    {
        private readonly HostFactory _factory = new HostFactory();
        private HttpClient _client;

        private HttpClient Client
        {
            // Created on first use, because the host reads Settings only when it is built; the
            // menu test sets permissions before touching Client.
            get { return _client ??= _factory.CreateClient(); }
        }

        public void Dispose()
        {
            _factory.Dispose();
        }

        private async Task<string> PostAsync(string url, string viewModel)
        {
            var page = await Client.GetStringAsync(url);
            // Prefixes each field for the page's ViewModel binding, e.g. Name=Meter&Remark=Water
            // becomes ViewModel.Name=Meter&ViewModel.Remark=Water, then appends the token scraped
            // from the form; the same client sends back the matching antiforgery cookie.
            var form = Regex.Replace(viewModel, "(^|&)", "$1ViewModel.") + "&__RequestVerificationToken=" +
                Regex.Match(page, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
            var response = await Client.PostAsync(url, new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded"));
            Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
            // Returns the page as it was before the post, so callers can inspect the prefilled
            // edit form.
            return page;
        }

        private async Task<string> CreateAndEditAsync(string listUrl, string viewModel, string value, string changedValue)
        {
            await PostAsync(listUrl + "/CreateModal", viewModel);
            var list = await Client.GetStringAsync(listUrl);
            Assert.Contains($"<td>{value}</td>", list);

            // Takes the first edit link on the list, which is the only one while each test starts
            // from an empty database.
            var id = Regex.Match(list, "EditModal\\?id=([0-9a-f-]+)").Groups[1].Value;
            // Replace swaps every occurrence, e.g. Name=Meter becomes Name=Gauge.
            var editModal = await PostAsync(listUrl + "/EditModal?id=" + id, viewModel.Replace(value, changedValue));
            Assert.Contains($"value=\"{value}\"", editModal);

            list = await Client.GetStringAsync(listUrl);
            Assert.Contains($"<td>{changedValue}</td>", list);
            Assert.DoesNotContain($"<td>{value}</td>", list);
            return editModal;
        }

        [Theory]
        [InlineData(true, "<ul><li><a href=\"/TraiotManagement\">Traiot management</a><ul>" +
            "<li><a href=\"/TraiotManagement/Clients/TraiotClientType\">Client types</a></li>" +
            "<li><a href=\"/TraiotManagement/Clients/TraiotClientInfo\">Client infos</a></li></ul></li>" +
            "<li><a href=\"/TraiotManagement/Records/TraiotRecord\">Records</a></li></ul>")]
        [InlineData(false, "<ul><li><a href=\"/TraiotManagement/Records/TraiotRecord\">Records</a></li></ul>")]
        public async Task Menu_shows_the_granted_items_and_the_group_only_with_an_item(bool clientsGranted, string expectedMenu)
        {
            _factory.Settings["Permissions:TraiotManagement.TraiotClientType"] = clientsGranted.ToString();
            _factory.Settings["Permissions:TraiotManagement.TraiotClientInfo"] = clientsGranted.ToString();
            var home = await Client.GetStringAsync("/");
            // Collapses whitespace next to angle brackets so the menu compares as one line; the
            // root request follows the redirect to /TraiotManagement.
            Assert.Equal(expectedMenu, Regex.Replace(Regex.Match(home, "<nav>(.*)</nav>", RegexOptions.Singleline).Groups[1].Value, @"\s*(<|>)\s*", "$1"));
        }

        [Fact]
        public async Task Client_type_is_created_and_edited()
        {
            await CreateAndEditAsync("/TraiotManagement/Clients/TraiotClientType", "Name=Meter&Remark=Water", "Meter", "Gauge");
        }

        [Fact]
        public async Task Client_info_is_created_with_a_client_type_from_the_list_and_edited()
        {
            await PostAsync("/TraiotManagement/Clients/TraiotClientType/CreateModal", "Name=Meter");
            // The first id= match on the list is taken as the new type's id.
            var typeId = Regex.Match(await Client.GetStringAsync("/TraiotManagement/Clients/TraiotClientType"), "id=([0-9a-f-]+)").Groups[1].Value;
            Assert.Contains($"<option value=\"{typeId}\">Meter</option>", await Client.GetStringAsync("/TraiotManagement/Clients/TraiotClientInfo/CreateModal"));

            var editModal = await CreateAndEditAsync("/TraiotManagement/Clients/TraiotClientInfo",
                $"ClientTypeId={typeId}&Name=Pump&Code=P1&DeviceNo=D1&DataType=flow&Hid=H1&EncryptKey=K1", "P1", "P2");
            Assert.Contains($"<option selected=\"selected\" value=\"{typeId}\">Meter</option>", editModal);
        }

        [Fact]
        public async Task Record_is_created_and_edited()
        {
            await CreateAndEditAsync("/TraiotManagement/Records/TraiotRecord", "CreateTime=2026-12-01T08:30&DataValue=42.5&ResultCode=200", "42.5", "43.0");
        }
    }
}
