/// <summary>
/// The ZGBQ gift screen's controller.
/// </summary>
public class ZGBQ : GiftScreen
{
}
