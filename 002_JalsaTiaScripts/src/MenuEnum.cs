/*
 * Numeric identifiers for the menu's two top-level tabs.
 */
namespace JalsaTia.Scripts
{
	public class MenuEnum
	{
		public enum MENU_CONTENT
		{
			USER_CONTROL = 1,
			PERSONAL_CENTER = 2,
		}
	}
}
