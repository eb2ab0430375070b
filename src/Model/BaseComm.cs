/*
 * Base of the classes that talk to the distributor's shop-management web service. The service's
 * base address is read from the host's config file (appSettings key ZALVEROServiceAddress), and
 * GetZALVEROPunchoutService builds a proxy over basic HTTP to it, with every timeout taken from
 * ZALVEROWebTimeoutValue in milliseconds and a MessageBehavior that signs each request with the
 * given login and password. A handler given to it receives each reply before the proxy does.
 * Under Mono the binding also holds a MonoReplyBindingElement, so that replies and faults reach
 * the handler and the proxy there as they do under .NET.
 */
namespace Renrizo.Catalog.EltaNo.Model
{
    using System;
    using System.Configuration;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Renrizo.Catalog.EltaNo.Helpers;
    using Renrizo.Catalog.EltaNo.PunchoutIntegratorService;

    /// <summary>
    /// Provides the proxy to ZALVERO's web service.
    /// </summary>
    internal class BaseComm
    {
        /// <summary>
        /// The appSettings key of the host's config file that holds the service's base address.
        /// </summary>
        private const string ServiceAddressKey = "ZALVEROServiceAddress";

        /// <summary>
        /// Gets or sets the proxy of the last call.
        /// </summary>
        protected MCShopManagementPortTypeClient PunchoutIntegratorService { get; set; }

        /// <summary>
        /// Gets the service's base address from the host's config file.
        /// </summary>
        protected static string ServiceAddress
        {
            get { return ConfigurationManager.AppSettings[ServiceAddressKey]; }
        }

        /// <summary>
        /// Gets a proxy to ZALVERO's web service.
        /// </summary>
        /// <param name="login">The login sent in the security header.</param>
        /// <param name="password">The password sent in the security header.</param>
        /// <param name="handler">Receives each reply; null leaves the reply to the proxy.</param>
        /// <returns>A <see cref="MCShopManagementPortTypeClient"/></returns>
        protected static MCShopManagementPortTypeClient GetZALVEROPunchoutService(string login, string password, EventHandler<MessageInspectorArgs> handler)
        {
            var timeout = TimeSpan.FromMilliseconds(int.Parse(ZALVEROCommsResource.ZALVEROWebTimeoutValue));
            var behavior = new MessageBehavior(login, password);
            Binding binding = new BasicHttpBinding();
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono's client throws on a fault before the inspector sees it and reads reply
                // members in another namespace; see MonoReplyBindingElement.
                var elements = binding.CreateBindingElements();
                elements.Insert(0, new MonoReplyBindingElement(behavior.MessageInspector));
                binding = new CustomBinding(elements);
            }

            binding.OpenTimeout = binding.SendTimeout = binding.ReceiveTimeout = binding.CloseTimeout = timeout;
            var client = new MCShopManagementPortTypeClient(binding, new EndpointAddress(ServiceAddress));
            if (handler != null)
            {
                behavior.MessageInspector.OnMessageInspected += handler;
            }

            client.Endpoint.Behaviors.Add(behavior);
            return client;
        }
    }
}
