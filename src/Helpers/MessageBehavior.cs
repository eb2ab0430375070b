/*
 * Endpoint behavior that, once added to a WCF client endpoint, registers a MessageInspector built
 * from the given username and password, so that inspector handles the client's messages. The
 * binding, dispatch and validation hooks do nothing, so the behavior has no effect on the service
 * side.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Renrizo.Catalog.EltaNo.Helpers
{
    public class MessageBehavior : IEndpointBehavior
    {
        internal MessageInspector MessageInspector { get; private set; }

        public MessageBehavior(string username, string password)
        {
            MessageInspector = new MessageInspector(username, password);
        }
        void IEndpointBehavior.AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        void IEndpointBehavior.ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(MessageInspector);
        }

        void IEndpointBehavior.ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        void IEndpointBehavior.Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
