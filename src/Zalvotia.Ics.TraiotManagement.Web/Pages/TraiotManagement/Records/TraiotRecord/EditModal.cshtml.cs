/*
 * Edits one record. GET loads it by Id and maps it into the form model, and POST maps the form
 * into an update DTO and saves it under the same Id.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord.ViewModels;
using Zalvotia.Ics.TraiotManagement.Records;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord
{
    public class EditModalModel : TraiotManagementPageModel
    {
        private readonly ITraiotRecordAppService _service;

        /// <summary>
        /// Bound from the query string on GET and posted back as a hidden field, so both handlers
        /// use the same Id.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditTraiotRecordViewModel ViewModel { get; set; }
        public EditModalModel(ITraiotRecordAppService service)
        {
            _service = service;
        }
        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            // Needs the TraiotRecordDto to view model map from the web AutoMapper profile.
            ViewModel = ObjectMapper.Map<TraiotRecordDto, CreateEditTraiotRecordViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTraiotRecordViewModel, CreateUpdateTraiotRecordDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
