/*
 * Backs the client info list page; its GET handler only awaits a completed task, so this model
 * supplies no data to the page.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo
{
    public class IndexModel : TraiotManagementPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
