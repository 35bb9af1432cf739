/*
 * Keeps the settings that decide which Hydronex panels and extras a quote holds, maps the boiler
 * and pump enums to and from their display texts, and stores the settings as a HYDRONEX block of
 * tagged text. CreateSaveString writes every field and OpenHydronex reads them back into an
 * existing object, so tags absent from a file leave the constructor's values in place.
 */
namespace RadiantWorksObjects
{
    using System;
    using System.IO;

    /// <summary>
    /// The project's choices for its Hydronex mechanical panels: what to quote, the boiler and
    /// pump, high-temperature zones, expansion tank and how the secondary side is mixed.
    /// </summary>
    public class Hydronex
    {
        public enum BoilerType
        {
            Standard,
            Condensing,
            Geothermal
        }

        public enum PumpType
        {
            Standard,
            VariableSpeed
        }

        /// <summary>
        /// Primary panels by how the system is filled and whether the boiler runs on outdoor
        /// reset: the index is 2 for AutoFill plus 1 for reset.
        /// </summary>
        public enum PrimaryType
        {
            /// <summary>
            /// For example, autoFill true with outdoorReset false gives 2 + 0 = 2, AutoFill; both
            /// false give 0, Manual.
            /// </summary>
            Manual,
            Manual_Reset,
            AutoFill,
            AutoFill_Reset
        }

        /// <summary>
        /// Secondary panels by how the radiant zones are mixed down and whether high-temperature
        /// zones are served too: the index is 2 for injection plus 1 for high-temperature zones.
        /// </summary>
        public enum SecondaryDistributionType
        {
            /// <summary>
            /// For example, injection with high-temperature zones gives 2 + 1 = 3,
            /// Injection_HighTemp; the constructor's defaults (injection on, no high-temperature
            /// zones) give 2, Injection.
            /// </summary>
            MixingValve,
            MixingValve_HighTemp,
            Injection,
            Injection_HighTemp
        }

        /// <summary>
        /// Each array lists its texts in the order of its enum's values, since the look-ups below
        /// index the arrays by the enum's number.
        /// </summary>
        public static string[] BoilerTypeDescription = { "Standard Boiler", "Condensing Boiler", "Geothermal Heat Pump" };
        public static string[] PumpTypeDescription = { "Standard Circulator", "Variable Speed Circulator" };
        public static string[] SecondaryDistributionTypeDescription = { "Mixing Valve", "Mixing Valve with High Temp Zones", "Injection", "Injection with High Temp Zones" };

        /// <summary>
        /// "Include Hydronex in Quote": no panel, tank or option of this quoter is quoted without
        /// it.
        /// </summary>
        public bool includeHydronex;
        public bool includePrimaryPanel;
        public bool includeSecondaryPanel;
        public bool highTempZones;
        public int numHighTempZones;
        public double highTempZonesFlow;
        public bool outdoorReset;
        public bool autoFill;
        public BoilerType boilerType;
        public PumpType pumpType;
        public bool includeExpansionTank;
        public double boilerVolume;
        public bool secondaryInjection;

        /// <summary>
        /// A new object starts with one high-temperature zone at a flow of 1 and secondary
        /// injection on; every other flag is off and both enums are Standard.
        /// </summary>
        public Hydronex()
        {
            numHighTempZones = 1;
            highTempZonesFlow = 1;
            secondaryInjection = true;
        }

        public static string GetBoilerDescription(BoilerType boilerType)
        {
            // An enum value past the end of the array, such as one cast from a saved number the
            // enum does not define, throws IndexOutOfRangeException here.
            return BoilerTypeDescription[(int)boilerType];
        }

        public static BoilerType GetBoilerType(string description)
        {
            // A text not in the array gives IndexOf -1, which Math.Max raises to 0, so unknown
            // text becomes Standard rather than an error.
            return (BoilerType)Math.Max(0, Array.IndexOf(BoilerTypeDescription, description));
        }

        public static string GetPumpDescription(PumpType pumpType)
        {
            return PumpTypeDescription[(int)pumpType];
        }

        public static PumpType GetPumpType(string description)
        {
            return (PumpType)Math.Max(0, Array.IndexOf(PumpTypeDescription, description));
        }

        public static string GetSecondaryDistributionDescription(SecondaryDistributionType secondaryType)
        {
            return SecondaryDistributionTypeDescription[(int)secondaryType];
        }

        public string CreateSaveString()
        {
            string saveString = "<HYDRONEX>\n";
            saveString += TaggedText.Tag("INCLUDEHYDRONEX", includeHydronex);
            saveString += TaggedText.Tag("INCLUDEPRIMARYPANEL", includePrimaryPanel);
            saveString += TaggedText.Tag("INCLUDESECONDARYPANEL", includeSecondaryPanel);
            saveString += TaggedText.Tag("HIGHTEMPZONES", highTempZones);
            saveString += TaggedText.Tag("NUMHIGHTEMPZONES", numHighTempZones);
            saveString += TaggedText.Tag("HIGHTEMPZONESFLOW", highTempZonesFlow);
            saveString += TaggedText.Tag("OUTDOORRESET", outdoorReset);
            saveString += TaggedText.Tag("AUTOFILL", autoFill);
            // The enums are stored as their numbers, so reordering a description array leaves
            // saved files readable, while reordering or inserting enum values changes what saved
            // numbers mean.
            saveString += TaggedText.Tag("BOILERTYPE", (int)boilerType);
            saveString += TaggedText.Tag("PUMPTYPE", (int)pumpType);
            saveString += TaggedText.Tag("INCLUDEEXPANSIONTANK", includeExpansionTank);
            saveString += TaggedText.Tag("BOILERVOLUME", boilerVolume);
            saveString += TaggedText.Tag("SECONDARYINJECTION", secondaryInjection);
            saveString += "</HYDRONEX>\n";
            return saveString;
        }

        public void OpenHydronex(StringReader stringReader)
        {
            string str;
            // Runs after the <HYDRONEX> line has been read and stops at </HYDRONEX> or at the end
            // of the text; tags not in the switch still go through ReadValue and are then ignored.
            while ((str = stringReader.ReadLine()) != null && str != "</HYDRONEX>")
            {
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<INCLUDEHYDRONEX>": includeHydronex = Convert.ToBoolean(value); break;
                    case "<INCLUDEPRIMARYPANEL>": includePrimaryPanel = Convert.ToBoolean(value); break;
                    case "<INCLUDESECONDARYPANEL>": includeSecondaryPanel = Convert.ToBoolean(value); break;
                    case "<HIGHTEMPZONES>": highTempZones = Convert.ToBoolean(value); break;
                    case "<NUMHIGHTEMPZONES>": numHighTempZones = Convert.ToInt32(value); break;
                    case "<HIGHTEMPZONESFLOW>": highTempZonesFlow = Convert.ToDouble(value); break;
                    case "<OUTDOORRESET>": outdoorReset = Convert.ToBoolean(value); break;
                    case "<AUTOFILL>": autoFill = Convert.ToBoolean(value); break;
                    // The number is cast without a range check, so a value the enum does not
                    // define is kept as it is, and GetBoilerDescription then throws on it.
                    case "<BOILERTYPE>": boilerType = (BoilerType)Convert.ToInt32(value); break;
                    case "<PUMPTYPE>": pumpType = (PumpType)Convert.ToInt32(value); break;
                    case "<INCLUDEEXPANSIONTANK>": includeExpansionTank = Convert.ToBoolean(value); break;
                    case "<BOILERVOLUME>": boilerVolume = Convert.ToDouble(value); break;
                    case "<SECONDARYINJECTION>": secondaryInjection = Convert.ToBoolean(value); break;
                }
            }
        }
    }
}
