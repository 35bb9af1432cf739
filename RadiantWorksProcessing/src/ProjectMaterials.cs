/*
 * Holds the project-wide material choices and writes and reads them as a <PROJECTMATERIALS> tagged
 * block of three values built with TaggedText.
 */
namespace RadiantWorksObjects
{
    using System;
    using System.IO;

    /// <summary>
    /// The project-wide material choices: whether manifolds (with their fittings) and tube
    /// fasteners are quoted, and the kind of manifold, one of Globals.AvailableManifolds, that
    /// Globals.SetAllGlobalProjectMaterials quotes for each tubing zone.
    /// </summary>
    public class ProjectMaterials
    {
        public bool includeManifolds;
        public bool includeFasteners;
        public string manifoldType;

        public ProjectMaterials()
        {
            includeManifolds = true;
            includeFasteners = true;
            // A new project quotes manifolds and fasteners and starts with this manifold name; a
            // saved file replaces each value whose tag it contains.
            manifoldType = "Stainless Steel Manifold";
        }

        public string CreateSaveString()
        {
            string saveString = "<PROJECTMATERIALS>\n";
            saveString += TaggedText.Tag("INCLUDEMANIFOLDS", includeManifolds);
            saveString += TaggedText.Tag("INCLUDEFASTENERS", includeFasteners);
            saveString += TaggedText.Tag("MANIFOLDTYPE", manifoldType);
            saveString += "</PROJECTMATERIALS>\n";
            return saveString;
        }

        /// <summary>
        /// Called after the &lt;PROJECTMATERIALS&gt; line has been read; consumes lines through the
        /// closing tag, skipping unknown tags with their value and closing line.
        /// </summary>
        public void OpenProjectMaterials(StringReader stringReader)
        {
            string str;
            while ((str = stringReader.ReadLine()) != null && str != "</PROJECTMATERIALS>")
            {
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<INCLUDEMANIFOLDS>": includeManifolds = Convert.ToBoolean(value); break;
                    case "<INCLUDEFASTENERS>": includeFasteners = Convert.ToBoolean(value); break;
                    case "<MANIFOLDTYPE>": manifoldType = value; break;
                }
            }
        }
    }
}
