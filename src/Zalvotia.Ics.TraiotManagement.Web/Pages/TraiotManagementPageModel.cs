using Zalvotia.Ics.TraiotManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages
{
    /* Inherit from this PageModel for all your Razor Pages.
     * It sets the localization resource to our TraiotManagementResource.
     */
    public abstract class TraiotManagementPageModel : AbpPageModel
    {
        /// <summary>
        /// Set in the constructor, so every derived page localizes and maps through this module
        /// before any handler runs.
        /// </summary>
        protected TraiotManagementPageModel()
        {
            LocalizationResourceType = typeof(TraiotManagementResource);
            // AbpPageModel 型別的 ObjectMapperContext 屬性，應該要填寫「這個」Web Module 的「名稱」。
            ObjectMapperContext = typeof(TraiotManagementWebModule);
        }
    }
}
