/// <summary>
/// Integer codes for the states of a GPS service, with Unknown at -1.
/// </summary>
public enum GpsServiceState : int
{
    Off = 0,
    On = 1,
    StartingUp = 2,
    ShuttingDown = 3,
    Unloading = 4,
    Uninitialized = 5,
    Unknown = -1
}
