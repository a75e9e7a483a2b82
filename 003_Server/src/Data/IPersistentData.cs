using Shared;


namespace Server.Data
{  
    /// <summary>
    /// Storage contract for a whole DataContainer: saving replaces all stored data, and loading
    /// builds a new container.
    /// </summary>
    public interface IPersistentData
    {
        /// <summary>
        /// Loads data from database, constructs and returns a new DataContainer.
        /// </summary>
        /// <returns>DataContainer containing all data.</returns>
        DataContainer LoadData();
        /// <summary>
        /// Saves a datacontainer to the database, overwrites and replaces all stored
        /// data.
        /// </summary>
        /// <param name="data">Container with data.</param>
        void SaveData(DataContainer data);
    }
}
