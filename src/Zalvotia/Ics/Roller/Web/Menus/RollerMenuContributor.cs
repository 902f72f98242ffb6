/*
 * Builds the "Roller" group of the main menu, and its layout depends on the tenant setting
 * "Zalvotia.Ics.Roller.Mode". When the setting is "2", the group links to single-record pages and
 * nests the configuration pages under a settings submenu. Any other value, including no value,
 * links to list pages directly. Each entry is added only if its permission is granted. The alarm
 * record entry appears in both layouts, and the group is attached only when something in it
 * survived the permission checks.
 */
using Zalvotia.Ics.Roller.Localization;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using Volo.Abp.SettingManagement;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Roller.Web.Menus
{
    public class RollerMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Calls for any other menu return without changes.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            var settingManager = context.ServiceProvider.GetService<ISettingManager>();

            // A setting that is unset for the current tenant yields null, which takes the else
            // branch below.
            string mode = await settingManager!.GetOrNullForCurrentTenantAsync("Zalvotia.Ics.Roller.Mode");

            var l = context.GetLocalizer<RollerResource>();

            ApplicationMenuItem groupItem = new ApplicationMenuItem("Roller", l["Roller"]);

            // Only the exact string "2" selects the single-record layout; for example, "1" or null
            // behaves like the default.
            if (mode == "2")
            {
                if (await context.IsGrantedAsync("Roller.Home"))
                    groupItem.AddItem(new ApplicationMenuItem("Roller.Home", l["Menu:Home"], "/Roller/Home/Single", order: 100));

                var settingsGroupItem = new ApplicationMenuItem("Roller.Settings", l["Menu:RollerSettings"]);

                // A single permission unlocks three entries: project info, devices and roads. All
                // three reuse the name "Roller.RollerWorkOrder" and differ only in their text and
                // URL.
                if (await context.IsGrantedAsync("Roller.RollerWorkOrder"))
                {
                    settingsGroupItem.AddItem(new ApplicationMenuItem("Roller.RollerWorkOrder", l["Menu:RollerProjectInfo"],
                        "/Roller/WorkOrders/RollerWorkOrder/SingleModal"));

                    settingsGroupItem.AddItem(new ApplicationMenuItem("Roller.RollerWorkOrder", l["Menu:RollerWorkOrderDevice"],
                        "/Roller/WorkOrders/Device/Single"));

                    settingsGroupItem.AddItem(new ApplicationMenuItem("Roller.RollerWorkOrder", l["Menu:RollerWorkOrderRoad"],
                        "/Roller/WorkOrders/Road/Single"));
                }

                if (await context.IsGrantedAsync("Roller.AlarmSetting"))
                {
                    settingsGroupItem.AddItem(new ApplicationMenuItem("Roller.AlarmSetting", l["Menu:AlarmSetting"],
                        "/Roller/Alarms/AlarmSetting/Single"));
                }

                // An empty settings submenu is dropped, so a user without either permission sees
                // no bare "settings" heading.
                if (settingsGroupItem.Items.Count > 0)
                    groupItem.AddItem(settingsGroupItem);
            }
            else
            {
                if (await context.IsGrantedAsync("Roller.Home"))
                    groupItem.AddItem(new ApplicationMenuItem("Roller.Home", l["Menu:Home"], "/Roller/Home", "fa fa-globe"));

                if (await context.IsGrantedAsync("Roller.RollerWorkOrder"))
                    groupItem.AddItem(new ApplicationMenuItem("Roller.RollerWorkOrder", l["Menu:RollerWorkOrder"], "/Roller/WorkOrders/RollerWorkOrder"));

                if (await context.IsGrantedAsync("Roller.AlarmSetting"))
                    groupItem.AddItem(new ApplicationMenuItem("Roller.AlarmSetting", l["Menu:AlarmSetting"], "/Roller/Alarms/AlarmSetting"));

            }

            // This check sits outside the mode branch, so alarm records are offered in both
            // layouts.
            if (await context.IsGrantedAsync("Roller.AlarmRecord"))
                groupItem.AddItem(new ApplicationMenuItem("Roller.AlarmRecord", l["Menu:AlarmRecord"], "/Roller/Alarms/AlarmRecord"));

            // If no permission was granted, the whole "Roller" group stays out of the main menu.
            if (groupItem.Items.Count > 0)
                context.Menu.AddItem(groupItem);
        }
    }
}
