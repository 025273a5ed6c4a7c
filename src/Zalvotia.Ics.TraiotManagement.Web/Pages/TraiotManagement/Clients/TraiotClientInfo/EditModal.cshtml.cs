/*
 * Loads one client info into the edit dialog and saves the changes back. GET fills the client type
 * list through the base class and then fetches the record by Id. POST maps the form model to an
 * update DTO and sends it under the same Id.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo.ViewModels;
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo
{
    public class EditModalModel : TraiotClientInfoPageModel
    {
        private readonly ITraiotClientInfoAppService _service;

        /// <summary>
        /// Bound from the query string on GET, then rendered as a hidden field, so POST targets the
        /// same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        public EditModalModel(ITraiotClientInfoAppService service, ITraiotClientTypeAppService typeService) : base(typeService)
        {
            _service = service;
        }
        public override async Task OnGetAsync()
        {
            // Must run first because it fills ClientTypeList; without it the type dropdown renders
            // with no options.
            await base.OnGetAsync();
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TraiotClientInfoDto, CreateEditTraiotClientInfoViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTraiotClientInfoViewModel, CreateUpdateTraiotClientInfoDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
