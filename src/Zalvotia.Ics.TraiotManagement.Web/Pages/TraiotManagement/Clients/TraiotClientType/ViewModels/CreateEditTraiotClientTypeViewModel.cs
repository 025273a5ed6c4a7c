/*
 * Form model for client types; neither field carries Required, and each Display name is a
 * localization key.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientType.ViewModels
{
    public class CreateEditTraiotClientTypeViewModel
    {
        [Display(Name = "TraiotClientTypeName")]
        public string Name { get; set; }

        [Display(Name = "TraiotClientTypeRemark")]
        public string Remark { get; set; }    }
}
