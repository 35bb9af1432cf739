/*
 * Holds one room's inputs and its computed load, and moves them between English and metric units
 * and to and from the tagged project text. CreateSaveString writes the scalar fields, then each
 * heat-loss entity and floor covering as a nested block. OpenRoom reads that same layout back,
 * handing each nested block to HeatLossEntity.OpenHeatLossEntity. ConvertToMetric and
 * ConvertToEnglish change every measured field in place, including the nested entities. Each
 * should run only when the room is in the other unit system, since a second call would convert the
 * values again.
 */
namespace RadiantWorksObjects
{
    using RadiantWorksEquations;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// One heated room of a zone: its areas and design temperature, the heat-loss entities and
    /// infiltration inputs its load is worked out from, its floor coverings and what lies below,
    /// and the tube spacing of its panel. Lengths are in feet, tube spacing in inches and
    /// temperatures in °F, or m, cm and °C in a metric project.
    /// </summary>
    [Serializable]
    public class Room : ICloneable
    {
        public string RoomName { get; set; }
        public Zone ParentZone { get; set; }
        public bool IncludeInReport { get; set; }
        public double HeatedArea { get; set; }
        public double AreaWithoutTube { get; set; }
        public double AreaWithTube { get; set; }
        public double IndoorDesignTemp { get; set; }
        public double TubeSpacing { get; set; }
        public double MaxFloorSurfaceTemp { get; set; }
        public double AverageCeilingHeight { get; set; }
        public double TotalLoad { get; set; }
        public double ACH { get; set; }
        public double CFM { get; set; }
        public bool ACHCFMLocked { get; set; }
        public int NumStories { get; set; }
        public ASHRAE.ShieldingType ShieldingType { get; set; }
        public ASHRAE.SpaceBelowType SpaceBelow { get; set; }
        public bool StemWallInsulatedPerimeter { get; set; }
        public bool HeatedIndoorSpace { get; set; }
        /// <summary>
        /// Walls (with their windows and doors), ceilings, skylights and leakage sources, keyed
        /// 0..n-1.
        /// </summary>
        public SortedList HeatLossEntities { get; set; }
        /// <summary>
        /// The floor-covering layers, keyed 0..n-1 from the top.
        /// </summary>
        public SortedList FloorCoverings { get; set; }

        /// <summary>
        /// The defaults are English-unit values: 100 ft², 68 °F, 12 in spacing, 85 °F floor surface
        /// and an 8 ft ceiling. Both entity lists start empty, which lets OpenRoom append to them
        /// starting at key 0.
        /// </summary>
        public Room()
        {
            RoomName = "Room 1";
            IncludeInReport = true;
            HeatedArea = 100;
            IndoorDesignTemp = 68;
            TubeSpacing = 12;
            MaxFloorSurfaceTemp = 85;
            AverageCeilingHeight = 8;
            NumStories = 1;
            ShieldingType = ASHRAE.ShieldingType.Class3;
            HeatLossEntities = new SortedList();
            FloorCoverings = new SortedList();
        }

        /// <summary>
        /// The whole floor area of the room: heated, and without or with tubing passing through.
        /// </summary>
        public double TotalArea
        {
            get
            {
                // A room with 100 heated, 20 without tube and 5 with tube has a total of 125 in
                // the project's area unit.
                return HeatedArea + AreaWithoutTube + AreaWithTube;
            }
        }

        /// <summary>
        /// A copy with its own entities and floor coverings, in the same zone.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies ParentZone by reference, so the copy belongs to the same
            // zone. It would also share both SortedLists, which is why they are replaced just
            // below.
            Room room = (Room)MemberwiseClone();
            room.HeatLossEntities = new SortedList();
            // Each entity is cloned under its original key, so the copy keeps the same 0..n-1
            // order as the source.
            foreach (DictionaryEntry entry in HeatLossEntities)
                room.HeatLossEntities.Add(entry.Key, ((HeatLossEntity)entry.Value).Clone());
            room.FloorCoverings = new SortedList();
            foreach (DictionaryEntry entry in FloorCoverings)
                room.FloorCoverings.Add(entry.Key, ((HeatLossEntity)entry.Value).Clone());
            return room;
        }

        public void ConvertToMetric()
        {
            HeatedArea = Conversions.SqFeet_to_SqMeter(HeatedArea);
            AreaWithoutTube = Conversions.SqFeet_to_SqMeter(AreaWithoutTube);
            AreaWithTube = Conversions.SqFeet_to_SqMeter(AreaWithTube);
            // Temperatures go through F_to_C rather than a plain scale factor, because the
            // conversion has an offset.
            IndoorDesignTemp = Conversions.F_to_C(IndoorDesignTemp);
            TubeSpacing = Conversions.Inch_to_Centimeter(TubeSpacing);
            MaxFloorSurfaceTemp = Conversions.F_to_C(MaxFloorSurfaceTemp);
            AverageCeilingHeight = Conversions.Feet_to_Meter(AverageCeilingHeight);
            TotalLoad = Conversions.BTU_per_Hour_to_W(TotalLoad);
            // ACH is left unchanged because it is a count of air changes per hour. Only the CFM
            // volume value depends on the units.
            CFM = Conversions.CubicFeet_to_CubicMeter(CFM);
            // The nested entities convert themselves, so the whole room stays in one unit system.
            foreach (HeatLossEntity entity in HeatLossEntities.Values)
                entity.ConvertToMetric();
            foreach (HeatLossEntity entity in FloorCoverings.Values)
                entity.ConvertToMetric();
        }

        public void ConvertToEnglish()
        {
            HeatedArea = Conversions.SqMeter_to_SqFeet(HeatedArea);
            AreaWithoutTube = Conversions.SqMeter_to_SqFeet(AreaWithoutTube);
            AreaWithTube = Conversions.SqMeter_to_SqFeet(AreaWithTube);
            // This mirrors ConvertToMetric field for field, so a metric-then-English round trip
            // returns the starting values apart from floating-point rounding.
            IndoorDesignTemp = Conversions.C_to_F(IndoorDesignTemp);
            TubeSpacing = Conversions.Centimeter_to_Inch(TubeSpacing);
            MaxFloorSurfaceTemp = Conversions.C_to_F(MaxFloorSurfaceTemp);
            AverageCeilingHeight = Conversions.Meter_to_Feet(AverageCeilingHeight);
            TotalLoad = Conversions.W_to_BTU_per_Hour(TotalLoad);
            CFM = Conversions.CubicMeter_to_CubicFeet(CFM);
            foreach (HeatLossEntity entity in HeatLossEntities.Values)
                entity.ConvertToEnglish();
            foreach (HeatLossEntity entity in FloorCoverings.Values)
                entity.ConvertToEnglish();
        }

        public string CreateSaveString()
        {
            // The layout is the opening tag, the tagged scalars, the entity blocks, then the
            // closing tag; OpenRoom depends on this.
            string saveString = "<ROOM>\n";
            saveString += TaggedText.Tag("ROOMNAME", RoomName);
            saveString += TaggedText.Tag("INCLUDEINREPORT", IncludeInReport);
            saveString += TaggedText.Tag("HEATEDAREA", HeatedArea);
            saveString += TaggedText.Tag("AREAWITHOUTTUBE", AreaWithoutTube);
            saveString += TaggedText.Tag("AREAWITHTUBE", AreaWithTube);
            saveString += TaggedText.Tag("INDOORDESIGNTEMP", IndoorDesignTemp);
            saveString += TaggedText.Tag("TUBESPACING", TubeSpacing);
            saveString += TaggedText.Tag("MAXFLOORSURFACETEMP", MaxFloorSurfaceTemp);
            saveString += TaggedText.Tag("AVERAGECEILINGHEIGHT", AverageCeilingHeight);
            saveString += TaggedText.Tag("TOTALLOAD", TotalLoad);
            saveString += TaggedText.Tag("ACH", ACH);
            saveString += TaggedText.Tag("CFM", CFM);
            saveString += TaggedText.Tag("ACHCFMLOCKED", ACHCFMLocked);
            saveString += TaggedText.Tag("NUMSTORIES", NumStories);
            // Enums are written as their integer values, and OpenRoom casts them back.
            saveString += TaggedText.Tag("SHIELDINGTYPE", (int)ShieldingType);
            saveString += TaggedText.Tag("SPACEBELOW", (int)SpaceBelow);
            saveString += TaggedText.Tag("STEMWALLINSULATEDPERIMETER", StemWallInsulatedPerimeter);
            saveString += TaggedText.Tag("HEATEDINDOORSPACE", HeatedIndoorSpace);
            // SortedList.Values enumerates in key order, so entities are written in their 0..n-1
            // order. Heat-loss entities come before all floor coverings.
            foreach (HeatLossEntity entity in HeatLossEntities.Values)
                saveString += entity.CreateSaveString("HEATLOSSENTITY");
            // Each nested block is wrapped in its own tag name, which is how OpenRoom tells a
            // floor covering from a heat-loss entity.
            foreach (HeatLossEntity entity in FloorCoverings.Values)
                saveString += entity.CreateSaveString("FLOORCOVERING");
            saveString += "</ROOM>\n";
            return saveString;
        }

        /// <summary>
        /// Runs after the &lt;ROOM&gt; line has been read and reads through &lt;/ROOM&gt;.
        /// </summary>
        public void OpenRoom(StringReader stringReader)
        {
            string str;
            // Reading stops at the closing tag or at the end of the text. Any field not present
            // keeps its current value, which is the constructor default on a new Room.
            while ((str = stringReader.ReadLine()) != null && str != "</ROOM>")
            {
                // Nested blocks are recognised before ReadValue is called, because they span
                // several lines and have no single value.
                if (str == "<HEATLOSSENTITY>" || str == "<FLOORCOVERING>")
                {
                    // The angle brackets are stripped from the line: "<FLOORCOVERING>" becomes
                    // "FLOORCOVERING", which OpenHeatLossEntity uses to find the block's end.
                    string tag = str.Substring(1, str.Length - 2);
                    HeatLossEntity entity = new HeatLossEntity();
                    entity.OpenHeatLossEntity(stringReader, tag);
                    SortedList list = tag == "FLOORCOVERING" ? FloorCoverings : HeatLossEntities;
                    // The key is the list's current count, so blocks read into empty lists get
                    // keys 0, 1, 2… in file order, matching the order CreateSaveString wrote them
                    // in.
                    list.Add(list.Count, entity);
                    continue;
                }
                // The value is read for every other tag. A tag the switch does not handle is
                // consumed and ignored, so the reader stays aligned with the next tag.
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<ROOMNAME>": RoomName = value; break;
                    case "<INCLUDEINREPORT>": IncludeInReport = Convert.ToBoolean(value); break;
                    case "<HEATEDAREA>": HeatedArea = Convert.ToDouble(value); break;
                    case "<AREAWITHOUTTUBE>": AreaWithoutTube = Convert.ToDouble(value); break;
                    case "<AREAWITHTUBE>": AreaWithTube = Convert.ToDouble(value); break;
                    case "<INDOORDESIGNTEMP>": IndoorDesignTemp = Convert.ToDouble(value); break;
                    case "<TUBESPACING>": TubeSpacing = Convert.ToDouble(value); break;
                    case "<MAXFLOORSURFACETEMP>": MaxFloorSurfaceTemp = Convert.ToDouble(value); break;
                    case "<AVERAGECEILINGHEIGHT>": AverageCeilingHeight = Convert.ToDouble(value); break;
                    case "<TOTALLOAD>": TotalLoad = Convert.ToDouble(value); break;
                    case "<ACH>": ACH = Convert.ToDouble(value); break;
                    case "<CFM>": CFM = Convert.ToDouble(value); break;
                    case "<ACHCFMLOCKED>": ACHCFMLocked = Convert.ToBoolean(value); break;
                    case "<NUMSTORIES>": NumStories = Convert.ToInt32(value); break;
                    // The integer is cast without checking that it is a defined member of the
                    // enum.
                    case "<SHIELDINGTYPE>": ShieldingType = (ASHRAE.ShieldingType)Convert.ToInt32(value); break;
                    case "<SPACEBELOW>": SpaceBelow = (ASHRAE.SpaceBelowType)Convert.ToInt32(value); break;
                    case "<STEMWALLINSULATEDPERIMETER>": StemWallInsulatedPerimeter = Convert.ToBoolean(value); break;
                    // ParentZone is not in the saved text, so OpenRoom leaves it unset.
                    case "<HEATEDINDOORSPACE>": HeatedIndoorSpace = Convert.ToBoolean(value); break;
                }
            }
        }
    }
}
