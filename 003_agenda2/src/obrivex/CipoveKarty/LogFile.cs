namespace obrivex.CipoveKarty
{
	#region Event handler

	/// <summary>
	/// Receives a single log line.
	/// </summary>
	public delegate void LogHandler(string log);

	#endregion Event handler
}
