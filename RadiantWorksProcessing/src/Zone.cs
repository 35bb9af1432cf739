/*
 * Holds a zone's rooms and its hydronic settings, and raises PropertyChanged when the name,
 * application, construction or product type is set through its property. It copies, converts and
 * saves itself together with its rooms. The copy constructor takes over the settings only, and
 * Clone builds on it to add copies of the rooms and materials. Unit conversion and saving pass
 * down to each room, and OpenZone reads the <ZONE> block back, creating a Room for each nested
 * <ROOM> block and pointing it at this zone.
 */
namespace RadiantWorksObjects
{
    using RadiantWorksEquations;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// A group of rooms heated by one product in one construction, fed at one supply fluid
    /// temperature. Temperatures are in °F and joist spacing in inches, or °C and cm in a metric
    /// project.
    /// </summary>
    [Serializable]
    public class Zone : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields of the four properties that raise PropertyChanged; the copy constructor
        /// and OpenZone write them directly, so those paths raise no notification.
        /// </summary>
        private string zoneName;
        private ASHRAE.ApplicationType applicationType;
        private ASHRAE.ConstructionType constructionType;
        private ASHRAE.ProductType productType;

        /// <summary>
        /// Applies to the event's delegate field, so serializing a zone does not try to serialize
        /// whatever objects subscribed to it.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Clone and OpenZone set each room they add here to have this zone as its ParentZone.
        /// </summary>
        public List<Room> RoomList { get; set; }
        public double SupplyFluidTemp { get; set; }
        public double DeltaT { get; set; }
        public double PercentGlycol { get; set; }
        public ASHRAE.GlycolType GlycolType { get; set; }
        public bool IncludeInReport { get; set; }
        public double JoistSpacing { get; set; }
        /// <summary>
        /// The materials chosen for this zone by Globals.SetAllZoneMaterials.
        /// </summary>
        public List<Material> Materials { get; set; }

        /// <summary>
        /// The defaults are English values: 120 °F supply, a 20 °F drop and 16 in joist spacing,
        /// with PercentGlycol left at 0.
        /// </summary>
        public Zone()
        {
            zoneName = "Zone 1";
            applicationType = ASHRAE.ApplicationType.Heating;
            constructionType = ASHRAE.ConstructionType.Slab;
            productType = ASHRAE.ProductType.RadiantPEX_1_2;
            RoomList = new List<Room>();
            SupplyFluidTemp = 120;
            DeltaT = 20;
            GlycolType = ASHRAE.GlycolType.Propylene;
            IncludeInReport = true;
            JoistSpacing = 16;
            Materials = new List<Material>();
        }

        /// <summary>
        /// A zone with the settings of the given zone and no rooms; a null zone gives the
        /// defaults.
        /// </summary>
        public Zone(Zone zone) : this()
        {
            if (zone == null)
                return;
            // Only settings are copied; RoomList and Materials remain the new empty lists from
            // this(), which Clone then fills.
            zoneName = zone.zoneName;
            applicationType = zone.applicationType;
            constructionType = zone.constructionType;
            productType = zone.productType;
            SupplyFluidTemp = zone.SupplyFluidTemp;
            DeltaT = zone.DeltaT;
            PercentGlycol = zone.PercentGlycol;
            GlycolType = zone.GlycolType;
            IncludeInReport = zone.IncludeInReport;
            JoistSpacing = zone.JoistSpacing;
        }

        /// <summary>
        /// The setter raises PropertyChanged even when the value is unchanged; the other three
        /// notifying properties do the same.
        /// </summary>
        public string ZoneName
        {
            get
            {
                return zoneName;
            }
            set
            {
                zoneName = value;
                NotifyPropertyChanged("ZoneName");
            }
        }

        public ASHRAE.ApplicationType ApplicationType
        {
            get
            {
                return applicationType;
            }
            set
            {
                applicationType = value;
                NotifyPropertyChanged("ApplicationType");
            }
        }

        public ASHRAE.ConstructionType ConstructionType
        {
            get
            {
                return constructionType;
            }
            set
            {
                constructionType = value;
                NotifyPropertyChanged("ConstructionType");
            }
        }

        public ASHRAE.ProductType ProductType
        {
            get
            {
                return productType;
            }
            set
            {
                productType = value;
                NotifyPropertyChanged("ProductType");
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            // Nothing is raised while no handler is attached, as on a freshly built or
            // deserialized zone.
            if (this.PropertyChanged == null)
                return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// A copy with copies of the rooms, each pointing at the copy.
        /// </summary>
        public object Clone()
        {
            // Starts from the copy constructor, so the copy gets the settings and no event
            // subscribers, then fills its lists with copies.
            Zone zone = new Zone(this);
            foreach (Room room in RoomList)
            {
                Room newRoom = (Room)room.Clone();
                // Re-pointed so the copied room refers to the copy, not to the original zone.
                newRoom.ParentZone = zone;
                zone.RoomList.Add(newRoom);
            }
            foreach (Material material in Materials)
                zone.Materials.Add((Material)material.Clone());
            return zone;
        }

        /// <summary>
        /// No check of the current units: each call converts again, and the rooms are converted
        /// along with the zone. Materials are left as they are.
        /// </summary>
        public void ConvertToMetric()
        {
            SupplyFluidTemp = Conversions.F_to_C(SupplyFluidTemp);
            // DeltaT is a temperature difference, so it takes the difference conversion: a 20 °F
            // drop becomes 20 × 5/9 ≈ 11.1 °C, where the absolute conversion would give about
            // −6.7.
            DeltaT = Conversions.DeltaF_to_DeltaC(DeltaT);
            JoistSpacing = Conversions.Inch_to_Centimeter(JoistSpacing);
            foreach (Room room in RoomList)
                room.ConvertToMetric();
        }

        public void ConvertToEnglish()
        {
            SupplyFluidTemp = Conversions.C_to_F(SupplyFluidTemp);
            DeltaT = Conversions.DeltaC_to_DeltaF(DeltaT);
            JoistSpacing = Conversions.Centimeter_to_Inch(JoistSpacing);
            foreach (Room room in RoomList)
                room.ConvertToEnglish();
        }

        public override string ToString()
        {
            return zoneName;
        }

        /// <summary>
        /// Rooms are nested after the zone's own tags; Materials are not written, so a reopened
        /// zone starts with an empty list.
        /// </summary>
        public string CreateSaveString()
        {
            string saveString = "<ZONE>\n";
            saveString += TaggedText.Tag("ZONENAME", zoneName);
            saveString += TaggedText.Tag("APPLICATIONTYPE", (int)applicationType);
            saveString += TaggedText.Tag("CONSTRUCTIONTYPE", (int)constructionType);
            saveString += TaggedText.Tag("PRODUCTTYPE", (int)productType);
            saveString += TaggedText.Tag("SUPPLYFLUIDTEMP", SupplyFluidTemp);
            saveString += TaggedText.Tag("DELTAT", DeltaT);
            saveString += TaggedText.Tag("PERCENTGLYCOL", PercentGlycol);
            saveString += TaggedText.Tag("GLYCOLTYPE", (int)GlycolType);
            saveString += TaggedText.Tag("INCLUDEINREPORT", IncludeInReport);
            saveString += TaggedText.Tag("JOISTSPACING", JoistSpacing);
            foreach (Room room in RoomList)
                saveString += room.CreateSaveString();
            saveString += "</ZONE>\n";
            return saveString;
        }

        /// <summary>
        /// Runs after the &lt;ZONE&gt; line has been read and reads through &lt;/ZONE&gt;.
        /// </summary>
        public void OpenZone(StringReader stringReader)
        {
            string str;
            while ((str = stringReader.ReadLine()) != null && str != "</ZONE>")
            {
                // Handled before the value read below because a room spans many lines; ParentZone
                // is set before OpenRoom runs.
                if (str == "<ROOM>")
                {
                    Room room = new Room();
                    room.ParentZone = this;
                    room.OpenRoom(stringReader);
                    RoomList.Add(room);
                    continue;
                }
                // Lines that are not opening tags give null and match no case; unknown tags are
                // skipped with their value and closing line.
                string value = TaggedText.ReadValue(stringReader, str);
                switch (str)
                {
                    case "<ZONENAME>": zoneName = value; break;
                    // Enums are stored as their integer values, as CreateSaveString wrote them.
                    case "<APPLICATIONTYPE>": applicationType = (ASHRAE.ApplicationType)Convert.ToInt32(value); break;
                    case "<CONSTRUCTIONTYPE>": constructionType = (ASHRAE.ConstructionType)Convert.ToInt32(value); break;
                    case "<PRODUCTTYPE>": productType = (ASHRAE.ProductType)Convert.ToInt32(value); break;
                    case "<SUPPLYFLUIDTEMP>": SupplyFluidTemp = Convert.ToDouble(value); break;
                    case "<DELTAT>": DeltaT = Convert.ToDouble(value); break;
                    case "<PERCENTGLYCOL>": PercentGlycol = Convert.ToDouble(value); break;
                    case "<GLYCOLTYPE>": GlycolType = (ASHRAE.GlycolType)Convert.ToInt32(value); break;
                    case "<INCLUDEINREPORT>": IncludeInReport = Convert.ToBoolean(value); break;
                    case "<JOISTSPACING>": JoistSpacing = Convert.ToDouble(value); break;
                }
            }
        }
    }
}
