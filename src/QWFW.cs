/// <summary>
/// The QWFW gift screen's controller.
/// </summary>
public class QWFW : GiftScreen
{
}
