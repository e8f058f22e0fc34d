/// <summary>
/// The character classes, in the order of their mount id ranges.
/// </summary>
public enum JobType
{
	JOB_KIND_SOULMAN = 1,
	JOB_KIND_KUNGFUMAN,
	JOB_KIND_ARMYMAN
}
