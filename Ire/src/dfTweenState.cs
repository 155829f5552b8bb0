/// <summary>
/// Tween states numbered 0 to 3, with Stopped as the default.
/// </summary>
public enum dfTweenState : int
{
    Stopped = 0,
    Paused = 1,
    Playing = 2,
    Started = 3,
}
