/// <summary>
/// A command given to a unit; MoveInfo carries one.
/// </summary>
public class Command
{
}
