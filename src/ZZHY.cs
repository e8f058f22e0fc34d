/// <summary>
/// The ZZHY gift screen's controller.
/// </summary>
public class ZZHY : GiftScreen
{
}
