/*
 * Backs the record list page; its GET handler only awaits a completed task and supplies no data.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Records;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord
{
    public class IndexModel : TraiotManagementPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
