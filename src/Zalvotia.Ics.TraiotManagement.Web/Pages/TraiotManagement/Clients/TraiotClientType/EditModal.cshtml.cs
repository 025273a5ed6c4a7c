/*
 * Edits one client type. GET fetches it by Id and maps it into the form model, and POST maps the
 * form back into an update DTO and saves it under the same Id. Unlike the client info dialog, it
 * has no dropdown to fill.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientType.ViewModels;
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientType
{
    public class EditModalModel : TraiotManagementPageModel
    {
        private readonly ITraiotClientTypeAppService _service;

        /// <summary>
        /// Read from the query string on GET and carried back in a hidden field, so the POST
        /// updates the same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditTraiotClientTypeViewModel ViewModel { get; set; }
        public EditModalModel(ITraiotClientTypeAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            // Relies on the TraiotClientTypeDto to view model map declared in the web AutoMapper
            // profile.
            ViewModel = ObjectMapper.Map<TraiotClientTypeDto, CreateEditTraiotClientTypeViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTraiotClientTypeViewModel, CreateUpdateTraiotClientTypeDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
