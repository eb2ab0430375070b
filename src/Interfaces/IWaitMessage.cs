namespace Renrizo.Catalog.EltaNo.Interfaces
{
    using System;
    using System.Windows.Forms;
    
    /// <summary>
    /// IWaitMessage interface
    /// </summary>
    public interface IWaitMessage
    {
        /// <summary>
        /// The callAction method
        /// </summary>
        /// <param name="waitMessageDelegate">The waitMessage Delegage</param>
        void CallAction(Action waitMessageDelegate);
    }    
}
