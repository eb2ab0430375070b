namespace Renrizo.Catalog.EltaNo.Interfaces
{
    /// <summary>
    /// The View Types.
    /// </summary>
    public enum ViewTypes
    {
        /// <summary>
        /// The Catalog view.
        /// </summary>
        Catalog,

        /// <summary>
        /// The Shopping Cart view.
        /// </summary>
        ShoppingCart
    }
}
