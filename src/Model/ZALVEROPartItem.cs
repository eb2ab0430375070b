/*
 * Holds one catalog part's pricing, quantities and identity and supplies the text the grid cell
 * shows; ZALVEROPartsEventArgs carries a single row index with an event.
 */
using System;

namespace Renrizo.Catalog.EltaNo.Model
{
    public class ZALVEROPartItem
    {


        public int DcQty { get; set; }
        public bool Checked { get; set; }
        public decimal UnitList { get; set; }
        public decimal UnitCost { get; set; }
        public decimal UnitCore { get; set; }
        public string ManufacturerName { get; set; }
        public string LineCode { get; set; }
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public decimal Quantity { get; set; }
        public string OrderedAsNumber { get; set; }
        public string DeliveryBranch { get; set; }

        public string Sku { get; set; }

        /// <summary>
        /// Returns the instance itself, so a grid column bound to Product receives the whole item
        /// as its cell value.
        /// </summary>
        public ZALVEROPartItem Product
        {
            get { return this; }
        }

        /// <summary>
        /// Line code and part number joined by one space, e.g. "AB" and "123" give "AB 123"; a null
        /// part becomes empty text, so a missing line code leaves a leading space.
        /// </summary>
        public string FullPartNumber
        {
            get { return LineCode + " " + PartNumber; }
        }

        /// <summary>
        /// Same text as FullPartNumber; this is what the cell's GetValue returns for an item.
        /// </summary>
        public override string ToString()
        {
            return LineCode + " " + PartNumber;
        }
    }

    public class ZALVEROPartsEventArgs : EventArgs
    {
        private readonly int index;

        public ZALVEROPartsEventArgs(int index)
        {
            this.index = index;
        }

        public int Index
        {
            get { return index; }
        }
    }
}
