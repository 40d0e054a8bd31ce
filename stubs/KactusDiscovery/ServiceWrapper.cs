// Small working replacement for KactusDiscovery.ServiceWrapper<T>, which opens the WCF channel
// to the application server. Only what KGnTerce.Set_Appserver uses: the constructor and Channel.
using System.ServiceModel;

namespace KactusDiscovery
{
    public class ServiceWrapper<T>
    {
        /// <summary>
        /// valueA is the server's address as host:port, valueB the service's name.
        /// </summary>
        public ServiceWrapper(string valueA, string valueB)
        {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://" + valueA + "/" + valueB));
            KnownTypes.Aplicar(factory.Endpoint);
            Channel = factory.CreateChannel();
        }

        public T Channel { get; private set; }
    }
}
