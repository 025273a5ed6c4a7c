/*
 * An empty marker type that names a localization resource.
 */
namespace Zalvotia.Ics.TraiotManagement.Localization
{
    public class TraiotManagementResource
    {
    }
}
