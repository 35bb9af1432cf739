namespace RadiantWorksObjects
{
    using System.IO;

    /// <summary>
    /// The tagged text of the project file: one value a line between an opening and a closing
    /// tag line.
    /// </summary>
    internal static class TaggedText
    {
        public static string Tag(string tag, object value)
        {
            return "<" + tag + ">\n" + value + "\n</" + tag + ">\n";
        }

        /// <summary>
        /// Reads the value after an opening tag line and skips its closing tag line. A line that
        /// is not an opening tag gives null and reads nothing.
        /// </summary>
        public static string ReadValue(StringReader stringReader, string openingTag)
        {
            if (!openingTag.StartsWith("<") || openingTag.StartsWith("</"))
                return null;
            string value = stringReader.ReadLine();
            stringReader.ReadLine();
            return value;
        }
    }
}
