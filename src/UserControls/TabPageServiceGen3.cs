/*
 * The service page for Gen3 pumps. The form shows it in the service tool tab and switches it off
 * (onDisconnect) when it shows another page.
 */
namespace SolbeRex.UserControls
{
    public class TabPageServiceGen3 : ServiceToolTabPageBase
    {
    }
}
