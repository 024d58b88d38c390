/*
 * Defines four stop-reason codes, numbered 0 to 3, from Pause to Cancel.
 */
using System.Windows.Forms;
using Janus.Data;

namespace agenda2
{
	#region Event's

	public enum GeneratorStopReason
	{
		Pause = 0,
		Show = 1,
		Save = 2,
		Cancel = 3
	}

	#endregion Event's
}
