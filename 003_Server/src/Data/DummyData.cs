/*
 * Persistence that keeps nothing: loads an empty container and discards saves.
 */
namespace Server.Data
{
    public class DummyData : IPersistentData
    {
        public DataContainer LoadData()
        {
            return new DataContainer();
        }

        public void SaveData(DataContainer data)
        {
        }
    }
}
