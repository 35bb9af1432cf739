/*
 * Holds one heat-loss item's measurements, converts them between English and metric units in
 * place, copies it with its children, and writes or reads it as tagged text. CreateSaveString and
 * OpenHeatLossEntity are a pair: the first writes the fields and then each child as a nested CHILD
 * block, and the second recurses into every CHILD block, so a saved tree of entities comes back in
 * the same shape and order. The conversions also walk the children, so one call on a wall converts
 * its windows and doors too.
 */
namespace RadiantWorksObjects
{
    using RadiantWorksEquations;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// One item that loses or passes heat: a wall, window, door, ceiling, skylight, leakage source
    /// or floor-covering layer. Description says which kind it is; a wall holds its windows and
    /// doors as child entities.
    /// </summary>
    [Serializable]
    public class HeatLossEntity : ICloneable
    {
        public string Description { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public double Infiltration { get; set; }
        public double AdditionalInfiltration { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double Area { get; set; }
        public double RValue { get; set; }
        public double Thickness { get; set; }
        public double Conductivity { get; set; }
        public double Emittance { get; set; }
        public bool CarpetLayer { get; set; }
        /// <summary>
        /// Holds only HeatLossEntity objects: Clone, both conversions and CreateSaveString cast
        /// each element to HeatLossEntity in their loops, so any other object placed here makes
        /// them throw InvalidCastException.
        /// </summary>
        public ArrayList ChildEntities { get; set; }

        public HeatLossEntity()
        {
            Description = "";
            Name = "";
            // Quantity starts at 1 and the strings start empty, so a file that leaves out these
            // tags still gives a usable entity; the measurements start at zero.
            Quantity = 1;
            ChildEntities = new ArrayList();
        }

        /// <summary>
        /// MemberwiseClone copies every value but shares the ChildEntities list, so the list is
        /// replaced by a new one of cloned children; without that, editing a copied wall's windows
        /// would change the original's.
        /// </summary>
        public object Clone()
        {
            HeatLossEntity entity = (HeatLossEntity)MemberwiseClone();
            entity.ChildEntities = new ArrayList();
            foreach (HeatLossEntity child in ChildEntities)
                entity.ChildEntities.Add(child.Clone());
            return entity;
        }

        /// <summary>
        /// Converts in place and keeps no record of the current units, so the caller must call it
        /// only on English values; calling it twice converts twice. Quantity, Emittance and
        /// CarpetLayer are left as they are.
        /// </summary>
        public void ConvertToMetric()
        {
            Width = Conversions.Feet_to_Meter(Width);
            Length = Conversions.Feet_to_Meter(Length);
            Area = Conversions.SqFeet_to_SqMeter(Area);
            RValue = Conversions.RValue_English_to_SI(RValue);
            Thickness = Conversions.Inch_to_Centimeter(Thickness);
            Conductivity = Conversions.Conductivity_English_to_SI(Conductivity);
            Infiltration = Conversions.CubicFeet_to_CubicMeter(Infiltration);
            AdditionalInfiltration = Conversions.CubicFeet_to_CubicMeter(AdditionalInfiltration);
            foreach (HeatLossEntity child in ChildEntities)
                child.ConvertToMetric();
        }

        /// <summary>
        /// The reverse of ConvertToMetric, under the same rule: call it only on metric values.
        /// </summary>
        public void ConvertToEnglish()
        {
            Width = Conversions.Meter_to_Feet(Width);
            Length = Conversions.Meter_to_Feet(Length);
            Area = Conversions.SqMeter_to_SqFeet(Area);
            RValue = Conversions.RValue_SI_to_English(RValue);
            Thickness = Conversions.Centimeter_to_Inch(Thickness);
            Conductivity = Conversions.Conductivity_SI_to_English(Conductivity);
            Infiltration = Conversions.CubicMeter_to_CubicFeet(Infiltration);
            AdditionalInfiltration = Conversions.CubicMeter_to_CubicFeet(AdditionalInfiltration);
            foreach (HeatLossEntity child in ChildEntities)
                child.ConvertToEnglish();
        }

        /// <summary>
        /// Writes the entity between &lt;tag&gt; and &lt;/tag&gt;, its children as CHILD blocks.
        /// </summary>
        public string CreateSaveString(string tag)
        {
            // The caller gives the tag, so the same writer serves top-level entities and, with
            // "CHILD", nested ones; tag "X" with one child gives "<X>", the thirteen field tags,
            // "<CHILD>", the child's tags, "</CHILD>", then "</X>".
            string saveString = "<" + tag + ">\n";
            saveString += TaggedText.Tag("DESCRIPTION", Description);
            saveString += TaggedText.Tag("NAME", Name);
            saveString += TaggedText.Tag("QUANTITY", Quantity);
            saveString += TaggedText.Tag("INFILTRATION", Infiltration);
            saveString += TaggedText.Tag("ADDITIONALINFILTRATION", AdditionalInfiltration);
            saveString += TaggedText.Tag("WIDTH", Width);
            saveString += TaggedText.Tag("LENGTH", Length);
            saveString += TaggedText.Tag("AREA", Area);
            saveString += TaggedText.Tag("RVALUE", RValue);
            saveString += TaggedText.Tag("THICKNESS", Thickness);
            saveString += TaggedText.Tag("CONDUCTIVITY", Conductivity);
            saveString += TaggedText.Tag("EMITTANCE", Emittance);
            saveString += TaggedText.Tag("CARPETLAYER", CarpetLayer);
            foreach (HeatLossEntity child in ChildEntities)
                saveString += child.CreateSaveString("CHILD");
            saveString += "</" + tag + ">\n";
            return saveString;
        }

        /// <summary>
        /// Runs after the opening tag has been read and reads through &lt;/tag&gt;.
        /// </summary>
        public void OpenHeatLossEntity(StringReader stringReader, string tag)
        {
            string str;
            // The loop also ends when ReadLine returns null at the end of the text; lines whose
            // tags are not in the switch still go through ReadValue and are then dropped.
            while ((str = stringReader.ReadLine()) != null && str != "</" + tag + ">")
            {
                // The recursive call consumes lines through the child's own closing line, so this
                // loop resumes after the child block, and children are added in file order.
                if (str == "<CHILD>")
                {
                    HeatLossEntity child = new HeatLossEntity();
                    child.OpenHeatLossEntity(stringReader, "CHILD");
                    ChildEntities.Add(child);
                    continue;
                }
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<DESCRIPTION>": Description = value; break;
                    case "<NAME>": Name = value; break;
                    case "<QUANTITY>": Quantity = Convert.ToInt32(value); break;
                    case "<INFILTRATION>": Infiltration = Convert.ToDouble(value); break;
                    case "<ADDITIONALINFILTRATION>": AdditionalInfiltration = Convert.ToDouble(value); break;
                    case "<WIDTH>": Width = Convert.ToDouble(value); break;
                    case "<LENGTH>": Length = Convert.ToDouble(value); break;
                    case "<AREA>": Area = Convert.ToDouble(value); break;
                    case "<RVALUE>": RValue = Convert.ToDouble(value); break;
                    case "<THICKNESS>": Thickness = Convert.ToDouble(value); break;
                    case "<CONDUCTIVITY>": Conductivity = Convert.ToDouble(value); break;
                    case "<EMITTANCE>": Emittance = Convert.ToDouble(value); break;
                    case "<CARPETLAYER>": CarpetLayer = Convert.ToBoolean(value); break;
                }
            }
        }
    }
}
