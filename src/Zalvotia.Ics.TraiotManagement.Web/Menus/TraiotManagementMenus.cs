/*
 * Holds constant string names, each built by joining a shared prefix, a dot and an item name.
 */
using Zalvotia.Ics.TraiotManagement.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TraiotManagement.Web.Menus
{
    public class TraiotManagementMenus
    {
        public const string Prefix = "TraiotManagement";
        public const string TraiotClientType = Prefix + ".TraiotClientType";
        public const string TraiotClientInfo = Prefix + ".TraiotClientInfo";
        /// <summary>
        /// Concatenating constants yields a compile-time constant, here
        /// "TraiotManagement.TraiotRecord".
        /// </summary>
        public const string TraiotRecord = Prefix + ".TraiotRecord";
    }
}
