/*
 * Builds the main navigation for this module, adding only the entries whose permissions the
 * current user holds. ConfigureMenuAsync ignores every menu but the main one. ConfigureMainMenu
 * puts the two client pages under one group item and adds the record page straight to the top
 * level.
 */
using Zalvotia.Ics.TraiotManagement.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TraiotManagement.Web.Menus
{
    public class TraiotManagementMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Contributors run for each menu being built, so this name check keeps these items out
            // of the other menus.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenu(context);
            }
        }

        private async Task ConfigureMainMenu(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<TraiotManagementResource>();

            var groupItem = new ApplicationMenuItem(TraiotManagementMenus.Prefix, l["TraiotManagement"], "~/TraiotManagement", icon: "fa fa-globe");
            // Children are attached before the group is added, so the count check below sees the
            // final set.
            if (await context.IsGrantedAsync("TraiotManagement.TraiotClientType"))
            {
                groupItem.AddItem(new ApplicationMenuItem(TraiotManagementMenus.TraiotClientType, l["Menu:TraiotClientType"], url: "/TraiotManagement/Clients/TraiotClientType"));
            }
            if (await context.IsGrantedAsync("TraiotManagement.TraiotClientInfo"))
            {
                groupItem.AddItem(new ApplicationMenuItem(TraiotManagementMenus.TraiotClientInfo, l["Menu:TraiotClientInfo"], url: "/TraiotManagement/Clients/TraiotClientInfo"));
            }
            // An empty group is dropped. A user granted only TraiotClientInfo gets the group with
            // one child, and a user granted neither client permission gets no group.
            if (groupItem.Items.Count > 0)
            {
                context.Menu.Items.Add(groupItem);
            }

            if (await context.IsGrantedAsync("TraiotManagement.TraiotRecord"))
            {
                context.Menu.AddItem(new ApplicationMenuItem(TraiotManagementMenus.TraiotRecord, l["Menu:TraiotRecord"], url: "/TraiotManagement/Records/TraiotRecord"));
            }
        }
    }
}
