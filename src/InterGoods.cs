/// <summary>
/// One of an NPC shop's goods, as the shop message (2049) lists them.
/// </summary>
public class InterGoods
{
}
