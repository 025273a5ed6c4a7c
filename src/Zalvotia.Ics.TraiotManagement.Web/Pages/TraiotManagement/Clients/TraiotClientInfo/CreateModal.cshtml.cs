/*
 * Backs the client info create dialog. The inherited GET handler fills the client type dropdown,
 * and POST maps the bound form model to a create DTO and hands it to the application service.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo.ViewModels;
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo
{
    public class CreateModalModel : TraiotClientInfoPageModel
    {
        private readonly ITraiotClientInfoAppService _service;
        public CreateModalModel(ITraiotClientInfoAppService service, ITraiotClientTypeAppService typeService) : base (typeService)
        {
            _service = service;
        }
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTraiotClientInfoViewModel, CreateUpdateTraiotClientInfoDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Returns 204 with an empty body once CreateAsync has finished.
            return NoContent();
        }
    }
}
