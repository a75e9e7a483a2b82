using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Shared;

/**
 * Classe que sabe estabelecer contacto com o servidor dado o host e port. 
 */

namespace Client
{
	class RMIClient
	{
		private TcpChannel chan = null;
		
		private string errorMessage;
		public string ErrorMessage
		{
			get
			{
				return errorMessage;
			}
			set
			{
				errorMessage = value;
			}
		}

		/**
		 * Método que estabelece a comunicação com o servidor e obtém o controlador de acesso.
		 * Retorna null se não consegue estabelecer uma ligação ao servidor.
		 */
		public Shared.IAccessHandler Connect()
		{
			// A second TcpChannel with the default name cannot be registered, so the old one is
			// removed first.
			if (chan != null)
				Stop();

			LocalSettings prop = new LocalSettings();

			chan = new TcpChannel();
			try
			{
				ChannelServices.RegisterChannel(chan, false);
				// GetObject only builds a proxy; an unreachable server fails at GetAccessHandler.
				PublicObject po = (PublicObject)Activator.GetObject(typeof(PublicObject), "tcp://" + prop.Server + ":" + prop.Port + "/ArticleCatalogue");
				return (Shared.IAccessHandler)po.GetAccessHandler();
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				// A channel that did not register is dropped, so that the next Connect does not
				// unregister it.
				if (Array.IndexOf(ChannelServices.RegisteredChannels, chan) < 0)
					chan = null;
			}
			return null;
		}

		/**
		 * Termina a comunicação com o servidor.
		 */
		public void Stop()
		{
			// Requires chan to be non-null, as after a Connect that registered it.
			ChannelServices.UnregisterChannel(chan);
			chan.StopListening(null);
			chan = null;
		}
	}
}
