namespace Const_pb
{
	/// <summary>
	/// A skill effect to play: whose it is (ownerID, a player's mParam), which skill and art, the
	/// map tile it aims at and the direction it faces. skill_type2 is the follow-up skill of a
	/// charge, 0 for none.
	/// </summary>
	public class Eff
	{
		public uint ownerID;
		public int skill_type;
		public int skill_type2;
		public int resID;
		public int paramX;
		public int paramY;
		public int turnDir;
	}
}
