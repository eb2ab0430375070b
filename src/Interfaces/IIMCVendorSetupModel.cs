namespace Renrizo.Catalog.EltaNo.Interfaces
{
    /// <summary>
    /// Interface used for accessing the internet site used for setup.
    /// </summary>
    internal interface IIMCVendorSetupModel
    {
        /// <summary>
        /// Checks login information to determine if it is valid.
        /// </summary>
        /// <param name="loginId">The login id.</param>
        /// <param name="password">The password.</param>
        /// <param name="statusMessage">The user friendly status message.</param>
        /// <returns>The authentication result.</returns>
        string AuthenticateUser(string loginId, string password, out string statusMessage);
    }
}
