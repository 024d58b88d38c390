namespace obrivex
{
	#region Event handlery

	/// <summary>
	/// Raised with a single DeviceEventArgs, with no sender argument.
	/// </summary>
	public delegate void DeviceEventHandler(DeviceEventArgs e);

	#endregion Event handlery
}
