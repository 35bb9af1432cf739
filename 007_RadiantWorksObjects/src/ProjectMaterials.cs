namespace RadiantWorksObjects
{
    using System;
    using System.IO;

    /// <summary>
    /// The project-wide material choices that Globals.SetAllGlobalProjectMaterials quotes for
    /// the whole project rather than per zone.
    /// </summary>
    public class ProjectMaterials
    {
        public bool includeManifolds;
        public bool includeFasteners;

        public ProjectMaterials()
        {
            includeManifolds = true;
            includeFasteners = true;
        }

        public string CreateSaveString()
        {
            string saveString = "<PROJECTMATERIALS>\n";
            saveString += TaggedText.Tag("INCLUDEMANIFOLDS", includeManifolds);
            saveString += TaggedText.Tag("INCLUDEFASTENERS", includeFasteners);
            saveString += "</PROJECTMATERIALS>\n";
            return saveString;
        }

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
                }
            }
        }
    }
}
