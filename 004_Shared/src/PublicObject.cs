/*
 * Lets remote clients, through a by-reference proxy, fetch the access handler of the static
 * Server.
 */
using System;

namespace Shared
{
    public class PublicObject : MarshalByRefObject
    {
        public static IServerAPI Server;
        public IAccessHandler GetAccessHandler()
        {
            return Server.GetAccessHandler();
        }
    }
}
