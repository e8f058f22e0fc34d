/// <summary>
/// A task's kind, as the task data's type attribute numbers it.
/// </summary>
public enum TaskType
{
	Main,
	Branch,
	Daily,
}
