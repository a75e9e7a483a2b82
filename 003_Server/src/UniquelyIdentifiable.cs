namespace Server
{
	/*****************************************************
	 * 
	 * Class	:	UniquelyIdentifiable
	 * 
	 * Purpose	:	All elements that should have Unique Ids.
	 *				Classes that are to be Uniquelyidentified
	 *				should inherit this class.
	 * 
	 * 
	 * 
	 * **************************************************/
	abstract public class UniquelyIdentifiable 
	{
		/// <summary>
		/// Shared by every subclass, so all kinds of items draw their IDs from one sequence.
		/// </summary>
		static int nextID=0;
		int id;
		
		// Constructor. Allocates IDs.
		public UniquelyIdentifiable(int id)
		{
			// Set the ID to the given id and make sure
			// the next ID is higher than it.
			this.id=Next(id);
		}
		
		// Gets the next ID
		public static int NextID
		{
			// Reading NextID does not advance the counter; only constructing an object does.
			get{return nextID;}
		}

		// Resets the ID counter
		public static void Reset()
		{
			// Objects created after a reset with NextID can get IDs already in use.
			nextID = 0;
		}

		/// <summary>
		/// Takes an id and sees if any entries has registered a higher
		/// or the same id. If not, the next id is set to follow this one.
		/// </summary>
		private int Next(int h)
		{
			// The counter only moves up: id 7 with nextID at 3 sets it to 8, while an id below the
			// counter leaves it as is and is not rejected.
			if(h>=nextID)
				nextID=h+1;

			return h;
		}

		public int ID
		{
			get{return id;}
		}
	}
}
