/*
 * Sits in a WCF client pipeline and changes messages on their way out and back. Before each
 * request it adds a WS-Security header holding a UsernameToken built from the credentials given at
 * construction. After each reply, a fault is rebuilt as a plain fault message carrying just its
 * code and text. If anything subscribes to OnMessageInspected, the reply is passed to it and the
 * caller gets an empty placeholder instead. The correlation state returned by BeforeSendRequest is
 * not read on the way back.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Xml;
using System.Xml.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Renrizo.Catalog.EltaNo.Model;

#endregion

namespace Renrizo.Catalog.EltaNo.Helpers
{
    /// <summary>
    /// Provides a custom message inspector to replace the default security header with a more appropriate
    /// securrity header for ZALVERO's custom webservice
    /// </summary>
    public class MessageInspector : IClientMessageInspector
    {
        /// <summary>
        /// Credentials used for every request sent through this inspector; they are escaped when
        /// written into the header but not otherwise checked.
        /// </summary>
        private readonly string password;
        private readonly string username;

        /// <summary>
        /// Provides a constructor for this implementation
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public MessageInspector(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// Provides an event to the view to notify it that a reply has been received and inspected
        /// </summary>
        public event EventHandler<MessageInspectorArgs> OnMessageInspected;

        #region IClientMessageInspector Members

        /// <summary>
        /// Indicates that a reply has been received. Inspects the message and notifies the view that it can
        /// continue its operation.
        /// </summary>
        /// <param name="replyMessage">The message received from the actual reply</param>
        /// <param name="correlationState">The middle message state information determining actual state</param>
        void IClientMessageInspector.AfterReceiveReply(ref Message replyMessage, object correlationState)
        {
            if (replyMessage.IsFault)
            {
                // Parses the fault's XML text into an element tree so every element, including the
                // root, can be searched by name.
                var element = XElement.Parse(replyMessage.ToString()); 
                
                // Collect Error Information
                IEnumerable<XElement> faultElements = element.DescendantsAndSelf();

                XElement faultString = null;
                XElement faultCode = null;

                //There is some Fault information
                if (faultElements.Count() > 0)
                {
                    foreach (XElement item in faultElements)
                    {
                        // XName text includes the namespace in braces, and the test is a lowercase
                        // substring match, so any element whose name contains faultstring or
                        // faultcode matches; when several do, the last one in document order wins.
                        string xName = item.Name.ToString();
                        if (xName.ToLower().Contains("faultstring"))
                        {
                            faultString = item;
                        }
                        else if (xName.ToLower().Contains("faultcode"))
                        {
                            faultCode = item;
                        }
                    }
                }

                // The reply is replaced only when both pieces were found; otherwise the original
                // fault passes on untouched.
                if ((faultString != null) && (faultCode != null))
                {
                    string faultCodeStr = faultCode.Value;
                    string faultStrInfo = faultString.Value;

                    // An empty code becomes "Error" and empty text becomes "Unknown Error", so the
                    // rebuilt fault always carries both.
                    var newFaultCode = !String.IsNullOrEmpty(faultCodeStr) ? new FaultCode(faultCodeStr) 
                            : new FaultCode("Error");

                    if (String.IsNullOrEmpty(faultStrInfo))
                    {
                        faultStrInfo = "Unknown Error";
                    }

                    // The rebuilt fault keeps the original message version and has an empty
                    // action.
                    replyMessage = Message.CreateMessage(replyMessage.Version, newFaultCode, faultStrInfo, string.Empty);
                }
            }

            // With no subscribers, the reply, rebuilt or not, goes back to the caller as it
            // stands.
            if (OnMessageInspected != null)
            {
                // Handlers receive the reply before it is swapped out; the caller then gets a
                // message with action NewAction whose body is an empty string.
                OnMessageInspected(this, new MessageInspectorArgs{Message = replyMessage});
                //Clear the reply bit - it has been inspected and sent
                replyMessage = Message.CreateMessage(replyMessage.Version, "NewAction", string.Empty);
            }
        }

        /// <summary>
        /// Indicates the a request is being sent, so at this point we customize the message with our own
        /// security headder to append with the message
        /// </summary>
        /// <param name="request">The request message to manipulate</param>
        /// <param name="channel">The channel, used to allow access to browsers for inspecting more information</param>
        /// <returns></returns>
        object IClientMessageInspector.BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            //Create the Security Header
            var doc = new XmlDocument();
            // Username and password are XML-escaped before going into the template, so characters
            // such as < or & don't break LoadXml; the namespace and password type come from
            // ZALVEROCommsResource.
            var securityHeader = string.Format(@"<wsse:UsernameToken xmlns:wsse=""{2}""><wsse:Username>{0}</wsse:Username><wsse:Password Type=""{3}"">{1}</wsse:Password></wsse:UsernameToken>", SecurityElement.Escape(username), SecurityElement.Escape(password), ZALVEROCommsResource.WsSecurityHeaderNamespace, ZALVEROCommsResource.PasswordType);
            // Loaded into an XmlDocument so its root element can be used as the body of the
            // Security header, which is added with mustUnderstand set to false.
            doc.LoadXml(securityHeader);

            //Add the Security Header to the soap message
            request.Headers.Add(MessageHeader.CreateHeader("Security", ZALVEROCommsResource.WsSecurityHeaderNamespace, doc.DocumentElement, false));


            // The returned correlation state is DBNull.Value, which AfterReceiveReply never reads.
            return Convert.DBNull;
        }

        #endregion
    }
}
