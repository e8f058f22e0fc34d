using System.Collections.Generic;

namespace InterClient
{
	/// <summary>
	/// The map the client is on: the players on it, keyed by their id's string form.
	/// </summary>
	public class InterMap
	{
		public Dictionary<string, InterGhost> mGhosts = new Dictionary<string, InterGhost>();
	}
}
