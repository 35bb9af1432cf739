/*
 * Holds the user's program-wide settings and the values new projects start from, switches them
 * between English and metric units, and writes and reads them as a tagged text block.
 * CreateSaveString emits one <DEFAULTS> block in which each setting takes three lines (opening
 * tag, value, closing tag), with the project information nested as its own block at the end.
 * OpenDefaults walks the same lines back into a fresh instance. ConvertToMetric and
 * ConvertToEnglish use the units field to convert only when the system actually changes, so the
 * nested project information is never converted twice.
 */
namespace RadiantWorksProcessing
{
    using RadiantWorksEquations;
    using RadiantWorksObjects;
    using System;
    using System.IO;

    /// <summary>
    /// The program defaults kept between runs (Globals.ProjectDefaults): units, autosave, the
    /// screens shown at start, the values a new project starts with, the window layout, and the
    /// trial start date and registration record.
    /// </summary>
    public class ProgramDefaults
    {
        /// <summary>
        /// Starts at 0; within this class only OpenDefaults gives it another value.
        /// </summary>
        public int serialNumber;
        /// <summary>
        /// Set to the moment of construction and replaced by the saved value when OpenDefaults
        /// finds one, so a missing or unreadable file restarts it at now.
        /// </summary>
        public DateTime startDate;
        /// <summary>
        /// 0 English, 1 metric.
        /// </summary>
        public int units;
        public bool autoSave;
        /// <summary>
        /// Kept with real line breaks; CreateSaveString and OpenDefaults encode them so the notes
        /// stay on one line of the file.
        /// </summary>
        public string defaultNotes;
        /// <summary>
        /// Carries the design values a new project starts with; it is written as a nested block at
        /// the end of the defaults and converted whenever units changes.
        /// </summary>
        public ProjectInformation DefaultProjectInformation;
        /// <summary>
        /// Of this object, only the window width, height, R-value, infiltration and frame
        /// infiltration are written to the defaults file and converted between unit systems.
        /// </summary>
        public SpecifiedHeatLosses DefaultWindowsDoors;
        public int OpeningScreen;
        public bool ShowStartupScreen;
        public bool showRadiantTips;
        /// <summary>
        /// Layout positions saved as plain integers; the constructor starts them at 200, 300 and
        /// 300.
        /// </summary>
        public int verticalSeparator1XPosition;
        public int horizontalSeparator1YPosition;
        public int horizontalSeparator2YPosition;

        /// <summary>
        /// units stays 0, so a fresh instance is in English units and the window values below are
        /// English: a 3 by 5 window with R-value 2.
        /// </summary>
        public ProgramDefaults()
        {
            startDate = DateTime.Now;
            autoSave = true;
            defaultNotes = "";
            DefaultProjectInformation = new ProjectInformation();
            DefaultWindowsDoors = new SpecifiedHeatLosses();
            DefaultWindowsDoors.WindowWidth = 3;
            DefaultWindowsDoors.WindowHeight = 5;
            DefaultWindowsDoors.WindowRValue = 2;
            ShowStartupScreen = true;
            showRadiantTips = true;
            verticalSeparator1XPosition = 200;
            horizontalSeparator1YPosition = 300;
            horizontalSeparator2YPosition = 300;
        }

        /// <summary>
        /// Asks the program's maker whether this copy is registered. That service is not part of
        /// this program: the stand-in finds no registration and changes nothing.
        /// </summary>
        public void CheckRegistration()
        {
        }

        /// <summary>
        /// Always false: nothing in this program registers a copy (see CheckRegistration).
        /// </summary>
        public bool IsProgramRegistered()
        {
            return false;
        }

        public void ConvertToMetric()
        {
            // The guard means a second call changes nothing, so each value is converted once; this
            // matters because ProjectInformation.ConvertToMetric has no such check of its own.
            if (units == (int)ASHRAE.Units.Metric)
                return;
            units = (int)ASHRAE.Units.Metric;
            DefaultProjectInformation.ConvertToMetric();
            DefaultWindowsDoors.WindowWidth = Conversions.Feet_to_Meter(DefaultWindowsDoors.WindowWidth);
            DefaultWindowsDoors.WindowHeight = Conversions.Feet_to_Meter(DefaultWindowsDoors.WindowHeight);
            DefaultWindowsDoors.WindowRValue = Conversions.RValue_English_to_SI(DefaultWindowsDoors.WindowRValue);
            DefaultWindowsDoors.WindowInfiltration = Conversions.CubicFeet_to_CubicMeter(DefaultWindowsDoors.WindowInfiltration);
            DefaultWindowsDoors.WindowFrameInfiltration = Conversions.CubicFeet_to_CubicMeter(DefaultWindowsDoors.WindowFrameInfiltration);
        }

        public void ConvertToEnglish()
        {
            // Mirror of ConvertToMetric, with the same guard against converting values that are
            // already English.
            if (units == (int)ASHRAE.Units.English)
                return;
            units = (int)ASHRAE.Units.English;
            DefaultProjectInformation.ConvertToEnglish();
            DefaultWindowsDoors.WindowWidth = Conversions.Meter_to_Feet(DefaultWindowsDoors.WindowWidth);
            DefaultWindowsDoors.WindowHeight = Conversions.Meter_to_Feet(DefaultWindowsDoors.WindowHeight);
            DefaultWindowsDoors.WindowRValue = Conversions.RValue_SI_to_English(DefaultWindowsDoors.WindowRValue);
            DefaultWindowsDoors.WindowInfiltration = Conversions.CubicMeter_to_CubicFeet(DefaultWindowsDoors.WindowInfiltration);
            DefaultWindowsDoors.WindowFrameInfiltration = Conversions.CubicMeter_to_CubicFeet(DefaultWindowsDoors.WindowFrameInfiltration);
        }

        /// <summary>
        /// Numbers and booleans go through their default ToString, which the Convert calls in
        /// OpenDefaults read back under the same current culture.
        /// </summary>
        public string CreateSaveString()
        {
            string saveString = "<DEFAULTS>\n";
            saveString += "<SERIALNUMBER>\n" + serialNumber + "\n</SERIALNUMBER>\n";
            // Saved as the tick count so OpenDefaults can rebuild the exact instant with new
            // DateTime(ticks).
            saveString += "<STARTDATE>\n" + startDate.Ticks + "\n</STARTDATE>\n";
            saveString += "<UNITS>\n" + units + "\n</UNITS>\n";
            saveString += "<AUTOSAVE>\n" + autoSave + "\n</AUTOSAVE>\n";
            // Line breaks are first normalized to \n and then replaced with the two characters
            // backslash and n, so "a\r\nb" is written as the single line a\nb; OpenDefaults turns
            // them back into \r\n.
            saveString += "<DEFAULTNOTES>\n" + defaultNotes.Replace("\r\n", "\n").Replace("\n", "\\n") + "\n</DEFAULTNOTES>\n";
            saveString += "<OPENINGSCREEN>\n" + OpeningScreen + "\n</OPENINGSCREEN>\n";
            saveString += "<SHOWSTARTUPSCREEN>\n" + ShowStartupScreen + "\n</SHOWSTARTUPSCREEN>\n";
            saveString += "<SHOWRADIANTTIPS>\n" + showRadiantTips + "\n</SHOWRADIANTTIPS>\n";
            saveString += "<VERTICALSEPARATOR1X>\n" + verticalSeparator1XPosition + "\n</VERTICALSEPARATOR1X>\n";
            saveString += "<HORIZONTALSEPARATOR1Y>\n" + horizontalSeparator1YPosition + "\n</HORIZONTALSEPARATOR1Y>\n";
            saveString += "<HORIZONTALSEPARATOR2Y>\n" + horizontalSeparator2YPosition + "\n</HORIZONTALSEPARATOR2Y>\n";
            saveString += "<WINDOWWIDTH>\n" + DefaultWindowsDoors.WindowWidth + "\n</WINDOWWIDTH>\n";
            saveString += "<WINDOWHEIGHT>\n" + DefaultWindowsDoors.WindowHeight + "\n</WINDOWHEIGHT>\n";
            saveString += "<WINDOWRVALUE>\n" + DefaultWindowsDoors.WindowRValue + "\n</WINDOWRVALUE>\n";
            saveString += "<WINDOWINFILTRATION>\n" + DefaultWindowsDoors.WindowInfiltration + "\n</WINDOWINFILTRATION>\n";
            saveString += "<WINDOWFRAMEINFILTRATION>\n" + DefaultWindowsDoors.WindowFrameInfiltration + "\n</WINDOWFRAMEINFILTRATION>\n";
            // The nested block comes last; OpenDefaults recognises its opening line and hands the
            // reader to ProjectInformation.OpenProjectInformation.
            saveString += DefaultProjectInformation.CreateSaveString();
            saveString += "</DEFAULTS>\n";
            return saveString;
        }

        /// <summary>
        /// Reads the defaults file. A missing or unreadable file gives fresh defaults, whose trial
        /// starts now, and false.
        /// </summary>
        public static bool OpenDefaults(string path, out ProgramDefaults defaults)
        {
            // Created before any check so the out value is always set and every tag missing from
            // the file keeps its constructor value.
            defaults = new ProgramDefaults();
            if (!File.Exists(path))
                return false;
            try
            {
                // The whole file is read at once, and the same reader is shared with the nested
                // project-information parser so both advance through one stream of lines.
                StringReader stringReader = new StringReader(File.ReadAllText(path));
                string str;
                // Stops at the closing tag or at the end of the text; anything after </DEFAULTS>
                // is not read.
                while ((str = stringReader.ReadLine()) != null && str != "</DEFAULTS>")
                {
                    // Tested before the three-line read below, because the nested block spans many
                    // lines and must be consumed by its own parser.
                    if (str == "<PROJECTINFORMATION>")
                    {
                        defaults.DefaultProjectInformation.OpenProjectInformation(stringReader);
                        continue;
                    }
                    // Skipped here, otherwise it would be taken as a tag and swallow the next two
                    // lines.
                    if (str == "<DEFAULTS>")
                        continue;
                    // Every other line is taken as an opening tag: the next line is its value and
                    // the one after is its closing tag, read and discarded; an unknown tag is
                    // skipped this way as a three-line group.
                    string value = stringReader.ReadLine();
                    stringReader.ReadLine();
                    switch (str)
                    {
                        case "<SERIALNUMBER>": defaults.serialNumber = Convert.ToInt32(value); break;
                        case "<STARTDATE>": defaults.startDate = new DateTime(Convert.ToInt64(value)); break;
                        case "<UNITS>": defaults.units = Convert.ToInt32(value); break;
                        case "<AUTOSAVE>": defaults.autoSave = Convert.ToBoolean(value); break;
                        // Reverses the encoding in CreateSaveString, turning each backslash-n pair
                        // back into a \r\n line break.
                        case "<DEFAULTNOTES>": defaults.defaultNotes = value.Replace("\\n", "\r\n"); break;
                        case "<OPENINGSCREEN>": defaults.OpeningScreen = Convert.ToInt32(value); break;
                        case "<SHOWSTARTUPSCREEN>": defaults.ShowStartupScreen = Convert.ToBoolean(value); break;
                        case "<SHOWRADIANTTIPS>": defaults.showRadiantTips = Convert.ToBoolean(value); break;
                        case "<VERTICALSEPARATOR1X>": defaults.verticalSeparator1XPosition = Convert.ToInt32(value); break;
                        case "<HORIZONTALSEPARATOR1Y>": defaults.horizontalSeparator1YPosition = Convert.ToInt32(value); break;
                        case "<HORIZONTALSEPARATOR2Y>": defaults.horizontalSeparator2YPosition = Convert.ToInt32(value); break;
                        case "<WINDOWWIDTH>": defaults.DefaultWindowsDoors.WindowWidth = Convert.ToDouble(value); break;
                        case "<WINDOWHEIGHT>": defaults.DefaultWindowsDoors.WindowHeight = Convert.ToDouble(value); break;
                        case "<WINDOWRVALUE>": defaults.DefaultWindowsDoors.WindowRValue = Convert.ToDouble(value); break;
                        case "<WINDOWINFILTRATION>": defaults.DefaultWindowsDoors.WindowInfiltration = Convert.ToDouble(value); break;
                        case "<WINDOWFRAMEINFILTRATION>": defaults.DefaultWindowsDoors.WindowFrameInfiltration = Convert.ToDouble(value); break;
                    }
                }
                // True means the text was walked without an exception, not that every tag was
                // present.
                return true;
            }
            catch (Exception ex)
            {
                // A failed conversion or read ends up here, for example a non-numeric <UNITS>
                // value throwing FormatException.
                Globals.LogMessageToFile(DateTime.Now + " RWP:PDcs OpenDefaults " + ex.Message);
                // Replaces the partly filled instance so no mix of saved and default values is
                // returned.
                defaults = new ProgramDefaults();
                return false;
            }
        }
    }
}
