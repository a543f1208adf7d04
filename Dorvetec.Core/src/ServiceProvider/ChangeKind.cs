using System;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// All is Insert, Update and Delete combined (1+2+4=7); AllDetailed adds Detailed (7+8=15).
    /// </summary>
    [Flags()]public enum ChangeKind { None = 0, Insert = 1, Update = 2, Delete = 4, Detailed = 8, All = 7, AllDetailed = 15 }
    /// <summary>
    /// Flags, so Cascade and SetNull can be combined bitwise. Delete is another name for Cascade.
    /// </summary>
    [Flags()]public enum FKAction { None = 0, Cascade = 1, SetNull = 2, Delete = Cascade }
    /// <summary>
    /// Each inner array holds one group of string values pushed in by a source.
    /// </summary>
    public delegate void DataPushedEvent(string[][] incomingData);
    public delegate string[][] DataPulledEvent();
}
