/// <summary>
/// The QHLB gift screen's controller.
/// </summary>
public class QHLB : GiftScreen
{
}
