namespace Renrizo.Catalog.EltaNo.Interfaces
{
    /// <summary>
    /// An enumeration of the types of Message Inpection.
    /// </summary>
    public enum MessageInspectionType
    {
        /// <summary>
        /// PriceCheck message inspection.
        /// </summary>
        PriceCheck,

        /// <summary>
        /// PartsOrderingMessage inspection.
        /// </summary>
        OrderPlacement,

        /// <summary>
        /// Authentication message inspection.
        /// </summary>
        Authentication,

        /// <summary>
        /// UnKnown message inspection type.
        /// </summary>
        UnKnown
    }
}
