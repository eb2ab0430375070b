/*
 * Joins the service proxy to Mono's WCF client, which differs from .NET's in two ways. .NET's
 * client hands every reply, a fault included, to the message inspectors before it looks for a
 * fault; Mono's throws on a fault first, so the MessageInspector never sees it. And Mono's
 * XmlSerializer formatter reads a message contract's members in the wrapper element's namespace,
 * not in the namespace their MessageBodyMember names. Put at the top of the binding under Mono,
 * this element's channel hands a fault reply to the MessageInspector itself and passes on what the
 * inspector makes of it, and moves the members of any other reply from the service's data-types
 * namespace into the wrapper's, so both runtimes read the same replies alike.
 */
namespace Renrizo.Catalog.EltaNo.Helpers
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.Xml.Linq;

    internal class MonoReplyBindingElement : BindingElement
    {
        /// <summary>
        /// The namespace the generated contract gives every message body member.
        /// </summary>
        private static readonly XNamespace DataTypesNamespace = "http://shopmanagement.datatypes.ml.zalvero.com";

        private readonly IClientMessageInspector inspector;

        public MonoReplyBindingElement(IClientMessageInspector inspector)
        {
            this.inspector = inspector;
        }

        public override BindingElement Clone()
        {
            return new MonoReplyBindingElement(inspector);
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            return typeof(TChannel) == typeof(IRequestChannel) && context.CanBuildInnerChannelFactory<TChannel>();
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            return (IChannelFactory<TChannel>)new Factory(context.BuildInnerChannelFactory<IRequestChannel>(), inspector);
        }

        private class Factory : ChannelFactoryBase<IRequestChannel>
        {
            private readonly IChannelFactory<IRequestChannel> inner;
            private readonly IClientMessageInspector inspector;

            public Factory(IChannelFactory<IRequestChannel> inner, IClientMessageInspector inspector)
            {
                this.inner = inner;
                this.inspector = inspector;
            }

            protected override IRequestChannel OnCreateChannel(EndpointAddress address, Uri via)
            {
                return new Channel(this, inner.CreateChannel(address, via), inspector);
            }

            protected override void OnOpen(TimeSpan timeout)
            {
                inner.Open(timeout);
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginOpen(timeout, callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
                inner.EndOpen(result);
            }
        }

        private class Channel : ChannelBase, IRequestChannel
        {
            private readonly IRequestChannel inner;
            private readonly IClientMessageInspector inspector;

            public Channel(ChannelManagerBase manager, IRequestChannel inner, IClientMessageInspector inspector) : base(manager)
            {
                this.inner = inner;
                this.inspector = inspector;
            }

            public EndpointAddress RemoteAddress
            {
                get { return inner.RemoteAddress; }
            }

            public Uri Via
            {
                get { return inner.Via; }
            }

            public Message Request(Message message)
            {
                return Request(message, DefaultSendTimeout);
            }

            public Message Request(Message message, TimeSpan timeout)
            {
                return Inspect(inner.Request(message, timeout));
            }

            public IAsyncResult BeginRequest(Message message, AsyncCallback callback, object state)
            {
                return inner.BeginRequest(message, callback, state);
            }

            public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginRequest(message, timeout, callback, state);
            }

            public Message EndRequest(IAsyncResult result)
            {
                return Inspect(inner.EndRequest(result));
            }

            protected override void OnAbort()
            {
                inner.Abort();
            }

            protected override void OnClose(TimeSpan timeout)
            {
                inner.Close(timeout);
            }

            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginClose(timeout, callback, state);
            }

            protected override void OnEndClose(IAsyncResult result)
            {
                inner.EndClose(result);
            }

            protected override void OnOpen(TimeSpan timeout)
            {
                inner.Open(timeout);
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginOpen(timeout, callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
                inner.EndOpen(result);
            }

            private Message Inspect(Message reply)
            {
                if (reply == null || reply.IsEmpty)
                {
                    return reply;
                }

                if (reply.IsFault)
                {
                    inspector.AfterReceiveReply(ref reply, null);
                    return reply;
                }

                XElement body;
                using (var reader = reply.GetReaderAtBodyContents())
                {
                    reader.MoveToContent();
                    body = (XElement)XNode.ReadFrom(reader);
                }

                foreach (var member in body.Elements().Where(m => m.Name.Namespace == DataTypesNamespace))
                {
                    member.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
                    member.Name = body.Name.Namespace + member.Name.LocalName;
                }

                var moved = Message.CreateMessage(reply.Version, reply.Headers.Action, body.CreateReader());
                moved.Headers.CopyHeadersFrom(reply);
                moved.Properties.CopyProperties(reply.Properties);
                return moved;
            }
        }
    }
}
