namespace Renrizo.Catalog.EltaNo.Interfaces
{
    using Renrizo.Catalog.Framework.Interfaces;
    using Renrizo.Catalog.EltaNo.Model;
    
    /// <summary>
    /// IIMCCatalogModel interface.
    /// </summary>
    public interface IIMCCatalogModel
    {        
        /// <summary>
        /// Sets the query string.
        /// </summary>
        /// <param name="vendor">The Vendor.</param>
        /// <param name="vehicle">The Vehicle.</param>
        /// <returns>A string url.</returns>
        string SetZALVEROWebBrowserUrl(IVendor vendor, IVehicle vehicle);

        /// <summary>
        /// Saves the vehicle qualifier.
        /// </summary>
        /// <param name="vehicle">The Vehicle.</param>
        void SaveVehicleQualifier(IVehicle vehicle);
    }
}
