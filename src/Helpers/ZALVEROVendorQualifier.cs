#region Using Statements



#endregion

namespace Renrizo.Catalog.EltaNo.Helpers
{
    /// <summary>
    /// Provides a class to store ZALVERO's specific qualifier information
    /// </summary>
    public class ZALVEROVendorQualifier
    {
        /// <summary>
        /// Gets or sets the ZALVERO user login
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// Gets or sets the ZALVERO password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the ZALVERO account number
        /// </summary>
        public string AccountNumber { get; set; }

    }
}
