/*
 * Declares a listener interface with three parameterless methods that return nothing.
 */
namespace agenda2
{
	public interface DochControlListener
	{
		void PeriodChanged();

		void PeriodMoved();

		void FilterChecked();
	}
}
