/*
 * Serves the catalogue over .NET Remoting. The constructor stores the catalogue and sets object
 * leases to one day. Start opens a TCP channel and registers PublicObject as a single-call
 * service. Stop unregisters and closes that channel.
 */
using System;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using Shared;

namespace Server.Net
{
    public class RMIServer : IServerAPI
    {
        private TcpChannel channel;
        private Catalogue catalogue;

        public RMIServer(Catalogue catalogue){
            this.catalogue = catalogue;
            System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseTime=TimeSpan.FromDays(1);
            System.Runtime.Remoting.Lifetime.LifetimeServices.RenewOnCallTime = TimeSpan.FromDays(1);
        }
        public void Start()
        {
            //Opretter kanalen som klienten skal snakke med
           channel = new TcpChannel(8080);
            //registrere aat kanalen kan bruges
            ChannelServices.RegisterChannel(channel, false);
            //registrere remoteKlassen saa den kan bruges
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(PublicObject), "ArticleCatalogue", WellKnownObjectMode.SingleCall);
            // Single-call mode creates a new PublicObject for each request, so this static field
            // is how those instances reach the server.
            PublicObject.Server = this;
        }

        public void Stop()
        {
           //Stopper serveren.
            ChannelServices.UnregisterChannel(channel);
            channel.StopListening(null);
            channel = null;
        }
        public IAccessHandler GetAccessHandler()
        {
            return new RMIAccessHandler(catalogue);
        }

    }
}
