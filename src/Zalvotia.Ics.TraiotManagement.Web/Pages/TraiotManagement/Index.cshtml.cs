/*
 * Backs the module landing page; OnGet does nothing.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement
{
    public class IndexModel : TraiotManagementPageModel
    {
        public void OnGet()
        {

        }
    }
}
