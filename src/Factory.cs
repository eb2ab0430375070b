/*
 * Creates wait-message views: the static readonly delegate is the one place a WaitMessage is
 * constructed, and GetWaitMessage just invokes it with the status text.
 */
namespace Renrizo.Catalog.EltaNo
{
    using Renrizo.Catalog.Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Controllers;
    using Renrizo.Catalog.EltaNo.Interfaces;
    using Renrizo.Catalog.EltaNo.Model;
    using Renrizo.Catalog.EltaNo.View;

    /// <summary>
    /// Factory class. This class creates ZALVERO related objects.
    /// </summary>
    internal class Factory
    {
        /// <summary>
        /// Gets the waiting message view.
        /// </summary>
        internal static readonly System.Func<string, IWaitMessage> GetWaitMessageFunc = (statusLabelTxt) => new WaitMessage(statusLabelTxt);

        /// <summary>
        /// Gets the view that displays a waiting status message.
        /// </summary>
        /// <param name="statusLabel">The status message to be displayed.</param>
        /// <returns>A <see cref="IWaitMessage"/></returns>
        public static IWaitMessage GetWaitMessage(string statusLabel)
        {
            // Each call builds a new view showing the given status text.
            return GetWaitMessageFunc.Invoke(statusLabel);
        }
    }
}
