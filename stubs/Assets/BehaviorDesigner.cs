// Stand-in for the Behavior Designer asset: only the task type that is named.
namespace BehaviorDesigner.Runtime.Tasks
{
	public class Task
	{
	}
}
