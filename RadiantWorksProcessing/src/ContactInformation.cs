namespace RadiantWorksObjects
{
    using System;
    using System.IO;

    /// <summary>
    /// Name and address of a person on the project: the designer or the contractor.
    /// </summary>
    [Serializable]
    public abstract class ContactInformation : ICloneable
    {
        public string Name { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }

        protected ContactInformation()
        {
            // Every field starts empty rather than null, so a record saved before any edit still
            // writes all eight tags, and tags missing from a file leave their fields empty after
            // Open.
            Name = Company = Address = City = State = Zip = Phone = Email = "";
        }

        public object Clone()
        {
            // A shallow copy is enough because every field is an immutable string, so editing the
            // clone never changes the original.
            return MemberwiseClone();
        }

        protected string CreateSaveString(string tag)
        {
            string saveString = "<" + tag + ">\n";
            saveString += TaggedText.Tag("NAME", Name);
            saveString += TaggedText.Tag("COMPANY", Company);
            saveString += TaggedText.Tag("ADDRESS", Address);
            saveString += TaggedText.Tag("CITY", City);
            saveString += TaggedText.Tag("STATE", State);
            saveString += TaggedText.Tag("ZIP", Zip);
            saveString += TaggedText.Tag("PHONE", Phone);
            saveString += TaggedText.Tag("EMAIL", Email);
            // Open stops reading at exactly this closing line, so the tag written here must match
            // the tag Open is given.
            saveString += "</" + tag + ">\n";
            return saveString;
        }

        protected void Open(StringReader stringReader, string tag)
        {
            string str;
            // The caller must already have read the opening tag. Reading stops at the closing tag
            // or at the end of the reader, whichever comes first.
            while ((str = stringReader.ReadLine()) != null && str != "</" + tag + ">")
            {
                // The value is read for every tag, and tags the switch does not list are then
                // ignored.
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<NAME>": Name = value; break;
                    case "<COMPANY>": Company = value; break;
                    case "<ADDRESS>": Address = value; break;
                    case "<CITY>": City = value; break;
                    case "<STATE>": State = value; break;
                    case "<ZIP>": Zip = value; break;
                    case "<PHONE>": Phone = value; break;
                    case "<EMAIL>": Email = value; break;
                }
            }
        }
    }

    [Serializable]
    public class Designer : ContactInformation
    {
        public void OpenDesigner(StringReader stringReader)
        {
            // Must be the same tag CreateSaveString writes, or reading runs on to the end of the
            // reader.
            Open(stringReader, "DESIGNER");
        }

        public string CreateSaveString()
        {
            return CreateSaveString("DESIGNER");
        }
    }

    [Serializable]
    public class Contractor : ContactInformation
    {
        public void OpenContractor(StringReader stringReader)
        {
            Open(stringReader, "CONTRACTOR");
        }

        public string CreateSaveString()
        {
            return CreateSaveString("CONTRACTOR");
        }
    }
}
