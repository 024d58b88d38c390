namespace obrivex.CipoveKarty
{
	#region Event handler

	/// <summary>
	/// Receives a single log line. Carries only the log text; DeviceManager adds the target
	/// file name when forwarding it.
	/// </summary>
	public delegate void LogHandler(string log);

	#endregion Event handler
}
