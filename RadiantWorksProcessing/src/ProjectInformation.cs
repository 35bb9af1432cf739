/*
 * Holds a project's descriptive fields and design conditions, converts the numeric ones between
 * English and metric units, and writes and reads them as a <PROJECTINFORMATION> tagged block built
 * with TaggedText. The same block is nested in the program defaults file, whose reader hands its
 * StringReader to OpenProjectInformation and continues from where that method stops.
 */
namespace RadiantWorksObjects
{
    using RadiantWorksEquations;
    using System;
    using System.IO;

    /// <summary>
    /// The project's name, site and design conditions: outdoor design temperature (°F or °C),
    /// altitude (ft or m), wind speed (mph or km/h), greatest snowfall (in or cm) and heating
    /// degree days (°F or °C days), with the notes.
    /// </summary>
    [Serializable]
    public class ProjectInformation : ICloneable
    {
        /// <summary>
        /// Saved as its integer value, so Residential is 0 and Commercial 1; reordering the members
        /// would change what saved files mean.
        /// </summary>
        public enum JobTypes
        {
            Residential,
            Commercial
        }

        public string ProjectName { get; set; }
        public string Notes { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string DesignCity { get; set; }
        public string DesignState { get; set; }
        /// <summary>
        /// Converted as a temperature difference (DeltaF_to_DeltaC), unlike DesignTemp, which takes
        /// the absolute conversion.
        /// </summary>
        public double DegreeDay { get; set; }
        public double WindSpeed { get; set; }
        public double DesignTemp { get; set; }
        public double Altitude { get; set; }
        public double MaxSnowfall { get; set; }
        public JobTypes JobType { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so CreateSaveString can call Replace on Notes;
        /// numbers start at 0 and JobType at Residential.
        /// </summary>
        public ProjectInformation()
        {
            ProjectName = "";
            Notes = "";
            City = "";
            State = "";
            DesignCity = "";
            DesignState = "";
        }

        /// <summary>
        /// A shallow copy is enough here: every member is a string, a double or an enum, so
        /// changing the copy's values leaves the original untouched.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Has no check of the current units and converts again on each call; the caller, such as
        /// ProgramDefaults, keeps track of which system the values are in.
        /// </summary>
        public void ConvertToMetric()
        {
            DegreeDay = Conversions.DeltaF_to_DeltaC(DegreeDay);
            WindSpeed = Conversions.MPH_to_KPH(WindSpeed);
            DesignTemp = Conversions.F_to_C(DesignTemp);
            Altitude = Conversions.Feet_to_Meter(Altitude);
            MaxSnowfall = Conversions.Inch_to_Centimeter(MaxSnowfall);
        }

        public void ConvertToEnglish()
        {
            DegreeDay = Conversions.DeltaC_to_DeltaF(DegreeDay);
            WindSpeed = Conversions.KPH_to_MPH(WindSpeed);
            DesignTemp = Conversions.C_to_F(DesignTemp);
            Altitude = Conversions.Meter_to_Feet(Altitude);
            MaxSnowfall = Conversions.Centimeter_to_Inch(MaxSnowfall);
        }

        /// <summary>
        /// The notes keep their line breaks as the two characters \n, one value a line.
        /// </summary>
        public string CreateSaveString()
        {
            string saveString = "<PROJECTINFORMATION>\n";
            saveString += TaggedText.Tag("PROJECTNAME", ProjectName);
            saveString += TaggedText.Tag("NOTES", Notes.Replace("\r\n", "\n").Replace("\n", "\\n"));
            saveString += TaggedText.Tag("CITY", City);
            saveString += TaggedText.Tag("STATE", State);
            saveString += TaggedText.Tag("DESIGNCITY", DesignCity);
            saveString += TaggedText.Tag("DESIGNSTATE", DesignState);
            saveString += TaggedText.Tag("DEGREEDAY", DegreeDay);
            saveString += TaggedText.Tag("WINDSPEED", WindSpeed);
            saveString += TaggedText.Tag("DESIGNTEMP", DesignTemp);
            saveString += TaggedText.Tag("ALTITUDE", Altitude);
            saveString += TaggedText.Tag("MAXSNOWFALL", MaxSnowfall);
            // Cast to int so OpenProjectInformation can cast it back.
            saveString += TaggedText.Tag("JOBTYPE", (int)JobType);
            saveString += "</PROJECTINFORMATION>\n";
            return saveString;
        }

        /// <summary>
        /// Starts after the &lt;PROJECTINFORMATION&gt; line has been read and consumes lines
        /// through &lt;/PROJECTINFORMATION&gt;, leaving the reader on the next line for the caller.
        /// Tags it does not know are skipped along with their value and closing line, and lines
        /// that are not opening tags yield a null value that matches no case.
        /// </summary>
        public void OpenProjectInformation(StringReader stringReader)
        {
            string str;
            while ((str = stringReader.ReadLine()) != null && str != "</PROJECTINFORMATION>")
            {
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<PROJECTNAME>": ProjectName = value; break;
                    case "<NOTES>": Notes = value.Replace("\\n", "\r\n"); break;
                    case "<CITY>": City = value; break;
                    case "<STATE>": State = value; break;
                    case "<DESIGNCITY>": DesignCity = value; break;
                    case "<DESIGNSTATE>": DesignState = value; break;
                    case "<DEGREEDAY>": DegreeDay = Convert.ToDouble(value); break;
                    case "<WINDSPEED>": WindSpeed = Convert.ToDouble(value); break;
                    case "<DESIGNTEMP>": DesignTemp = Convert.ToDouble(value); break;
                    case "<ALTITUDE>": Altitude = Convert.ToDouble(value); break;
                    case "<MAXSNOWFALL>": MaxSnowfall = Convert.ToDouble(value); break;
                    case "<JOBTYPE>": JobType = (JobTypes)Convert.ToInt32(value); break;
                }
            }
        }
    }
}
