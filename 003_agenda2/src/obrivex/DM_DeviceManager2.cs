namespace obrivex
{
	/// <summary>
	/// Carries the target log file name together with the text.
	/// </summary>
	public delegate void DM_LogHandler(string fileName, string log);
}
