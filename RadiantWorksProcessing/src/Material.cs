namespace RadiantWorksObjects
{
    using System;
    using System.IO;

    /// <summary>
    /// A catalogue part in a quantity: chosen by the program for a zone or the project (volatile,
    /// chosen again on every export), set by the user in the catalogue, or a dealer's own
    /// (custom) part.
    /// </summary>
    [Serializable]
    public class Material : ICloneable
    {
        public string QADNumber { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public double UnitPrice { get; set; }
        public bool IsCustom { get; set; }
        public bool IsVolatile { get; set; }

        public Material(string itemNumber)
        {
            QADNumber = itemNumber;
            Description = "";
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Parts are counted, not measured, so nothing changes with the units.
        /// </summary>
        public void ConvertToMetric()
        {
        }

        public void ConvertToEnglish()
        {
        }

        public override string ToString()
        {
            return QADNumber + " " + Description;
        }

        public string CreateSaveString()
        {
            string saveString = "<MATERIAL>\n";
            saveString += TaggedText.Tag("QADNUMBER", QADNumber);
            saveString += TaggedText.Tag("DESCRIPTION", Description);
            saveString += TaggedText.Tag("QUANTITY", Quantity);
            saveString += TaggedText.Tag("UNITPRICE", UnitPrice);
            saveString += TaggedText.Tag("ISCUSTOM", IsCustom);
            saveString += TaggedText.Tag("ISVOLATILE", IsVolatile);
            saveString += "</MATERIAL>\n";
            return saveString;
        }

        /// <summary>
        /// Runs after the &lt;MATERIAL&gt; line has been read and reads through &lt;/MATERIAL&gt;.
        /// </summary>
        public void OpenMaterial(StringReader stringReader)
        {
            string str;
            while ((str = stringReader.ReadLine()) != null && str != "</MATERIAL>")
            {
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<QADNUMBER>": QADNumber = value; break;
                    case "<DESCRIPTION>": Description = value; break;
                    case "<QUANTITY>": Quantity = Convert.ToInt32(value); break;
                    case "<UNITPRICE>": UnitPrice = Convert.ToDouble(value); break;
                    case "<ISCUSTOM>": IsCustom = Convert.ToBoolean(value); break;
                    case "<ISVOLATILE>": IsVolatile = Convert.ToBoolean(value); break;
                }
            }
        }
    }
}
