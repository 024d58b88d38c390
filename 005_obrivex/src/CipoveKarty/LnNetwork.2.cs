namespace obrivex.CipoveKarty
{
    /// <summary>
    /// Carries only the log text. DeviceManager adds the target file name when forwarding it.
    /// </summary>
    public delegate void LogHandler(string log);
}
