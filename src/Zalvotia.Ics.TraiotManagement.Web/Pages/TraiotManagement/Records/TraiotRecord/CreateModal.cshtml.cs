/*
 * Creates a record from the dialog form. POST maps the bound view model to a create DTO, passes it
 * to the record application service, and then returns 204 with an empty body.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord.ViewModels;
using Zalvotia.Ics.TraiotManagement.Records;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord
{
    public class CreateModalModel : TraiotManagementPageModel
    {
        private readonly ITraiotRecordAppService _service;

        [BindProperty]
        public CreateEditTraiotRecordViewModel ViewModel { get; set; }
        public CreateModalModel(ITraiotRecordAppService service)
        {
            _service = service;
        }
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTraiotRecordViewModel, CreateUpdateTraiotRecordDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }
    }
}
