/// <summary>
/// The ZJJN gift screen's controller.
/// </summary>
public class ZJJN : GiftScreen
{
}
