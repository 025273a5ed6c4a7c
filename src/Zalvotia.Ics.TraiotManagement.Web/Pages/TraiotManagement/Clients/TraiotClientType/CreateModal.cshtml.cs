/*
 * Creates a client type from the dialog form. POST maps the bound view model to a create DTO and
 * passes it to the application service; no GET handler prepares data here.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientType.ViewModels;
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientType
{
    public class CreateModalModel : TraiotManagementPageModel
    {
        private readonly ITraiotClientTypeAppService _service;

        [BindProperty]
        public CreateEditTraiotClientTypeViewModel ViewModel { get; set; }
        public CreateModalModel(ITraiotClientTypeAppService service)
        {
            _service = service;
        }
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTraiotClientTypeViewModel, CreateUpdateTraiotClientTypeDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Returns 204 with an empty body once CreateAsync completes.
            return NoContent();
        }
    }
}
