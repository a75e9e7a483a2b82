namespace Shared
{
    /// <summary>
    /// Interface for the Course Project Server API.
    /// </summary>
    public interface IServerAPI 
    {
        void Start();
        void Stop();
        /// <summary>
        /// PublicObject hands this handler out through its static Server field.
        /// </summary>
        IAccessHandler GetAccessHandler();

    }
}
