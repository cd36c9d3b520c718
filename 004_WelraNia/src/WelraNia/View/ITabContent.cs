using System.Threading.Tasks;

namespace WelraNia.View
{
    /// <summary>
    /// A page of a tab: told when its tab is shown and when it is left.
    /// </summary>
    public interface ITabContent
    {
        Task OnShown();

        Task OnHidden();
    }

    /// <summary>
    /// The left-hand page of a tab, which holds the tab's content page.
    /// </summary>
    public interface IMenuPage
    {
        IMenuPage SetContentPage(ITabContent content);

        ITabContent GetContentPage();

        /// <summary>
        /// True when the tab shows its content page alone, without this menu.
        /// </summary>
        bool NoMenu();
    }
}
