/*
 * Lists three status bar behaviors, numbered from zero with Ignore first.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}
}
