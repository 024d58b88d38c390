/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
namespace agenda2
{
	public delegate void AgendaMenuClick();
}
