/*
 * Pairs a content view with a menu view and forwards shown and hidden notifications to both. The
 * content is notified first and the menu second, and each call is awaited before the next starts.
 */
using System.Threading.Tasks;
namespace WelraNia.View
{
    internal class TabContent
    {
        internal ITabContent ContentContent { get; }
        internal ITabContent MenuContent { get; }
        internal TabContent(ITabContent content, ITabContent menu)
        {
            this.ContentContent = content;
            this.MenuContent = menu;
        }
        internal async Task OnShown()
        {
            await this.ContentContent.OnShown();
            await this.MenuContent.OnShown();
        }
        internal async Task OnHidden()
        {
            await this.ContentContent.OnHidden();
            await this.MenuContent.OnHidden();
        }
    }
}
