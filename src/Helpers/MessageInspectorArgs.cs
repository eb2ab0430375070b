namespace Renrizo.Catalog.EltaNo.Helpers
{
    using System;
    using System.ServiceModel.Channels;
    using System.Web;
    using Renrizo.Catalog.EltaNo.Interfaces;

    /// <summary>
    /// MessageInspectorArgs class
    /// </summary>
    public class MessageInspectorArgs : EventArgs
    {        
        /// <summary>
        /// Obtains the type of the message inspection.
        /// </summary>
        /// <value>The type of the message inspection.</value>
        public MessageInspectionType MessageInspectionType { get; internal set; }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public Message Message { get; internal set; }
    }    
}
