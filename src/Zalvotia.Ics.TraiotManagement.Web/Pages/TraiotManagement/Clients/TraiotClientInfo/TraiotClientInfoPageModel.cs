/*
 * Shared base for the client info create and edit dialogs. It holds the bound form model and the
 * dropdown options for client types, which are loaded from the type service on GET.
 */
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo
{
    public class TraiotClientInfoPageModel : TraiotManagementPageModel
    {
        private readonly ITraiotClientTypeAppService _typeService;

        [BindProperty]
        public virtual List<SelectListItem> ClientTypeList { get; set; }

        [BindProperty]
        public CreateEditTraiotClientInfoViewModel ViewModel { get; set; }
        public TraiotClientInfoPageModel(ITraiotClientTypeAppService typeService)
        {
            _typeService = typeService;
        }
  
        public virtual async Task OnGetAsync()
        {
            List<TraiotClientTypeDto> list = await _typeService.GetAllListAsync();
            // Each type becomes one option, with Name as its text and Id as its value string; that
            // string is what binds back into ClientTypeId. An empty type list gives an empty
            // dropdown.
            ClientTypeList = list.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        }
    }
}
