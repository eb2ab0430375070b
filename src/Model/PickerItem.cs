/*
 * An immutable pair of display text and value for picker lists; both strings are set once in the
 * constructor and exposed read-only.
 */
namespace Renrizo.Catalog.EltaNo.Model
{
    /// <summary>
    /// PickerItem class. Pairs up a Text Value and the a string value.
    /// </summary>
    public class PickerItem
    {
        /// <summary>
        /// The Text in a picker list to display.
        /// </summary>
        private readonly string displayText;

        /// <summary>
        /// The string value.
        /// </summary>
        private readonly string valueStr;

        /// <summary>
        /// Initializes a new instance of the <see cref="PickerItem"/> class.
        /// </summary>
        /// <param name="aDisplayText">A display text.</param>
        /// <param name="aValueStr">A value string.</param>
        public PickerItem(string aDisplayText, string aValueStr)
        {
            // Strings are stored as given, nulls included; no checks are made.
            this.displayText = aDisplayText;
            this.valueStr = aValueStr;
        }

        /// <summary>
        /// Gets the text display.
        /// </summary>
        public string DisplayText
        {
            get { return this.displayText; }
        }

        /// <summary>
        /// Gets the string Display.
        /// </summary>
        public string ValueStr
        {
            get { return this.valueStr; }
        }

        /// <summary>
        /// A user friendly representation of the value.
        /// </summary>
        /// <returns>A human readable form of the value.</returns>
        public override string ToString()
        {
            // Returns the value string, not the display text, so a Windows Forms list control that
            // shows items through ToString displays ValueStr unless it is told to use DisplayText.
            return ValueStr;
        }
    }
}
