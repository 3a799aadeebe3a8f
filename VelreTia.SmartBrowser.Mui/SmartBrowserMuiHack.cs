/*
 * Declares an empty public class with no members.
 */
namespace VelreTia.SmartBrowser.Mui
{
	public class SmartBrowserMuiHack
	{
	}
}
