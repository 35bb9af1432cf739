/*
 * Serializable data holders for heat-loss work. HeatLoss keeps project-wide running totals and
 * three change callbacks in static fields, so every instance and every clone shares them. Each
 * HeatLoss object also holds its own calculated callback. CalculatedValsDescription holds
 * design-day per-square-foot statistics with rounded string forms, plus a room list and overall
 * totals. UsefulHeatLossValues and SpecifiedHeatLosses are plain bags of numbers with no
 * validation. The static callbacks must be assigned before GetAttachedHeatLossObjects is called,
 * or that call does nothing.
 */
using System;
using System.Collections;
using RadiantWorksProcessing;

namespace RadiantWorksObjects
{
    /// <summary>
    /// Handlers receive untyped object payloads, so each subscriber must cast to whatever type the
    /// caller actually passes; a wrong cast fails only at run time inside the handler.
    /// </summary>
    public delegate void PropertyChangeEventHandler(Object payload, Object payload2, Object payload3);
    public delegate void PropertyChangeEventHandlerWithOptions(Object payload, Object payload2, Object payload3, Object payload4);
    public delegate void PropertyAddChange(string name, Room newRoom);
    /// <summary>
    /// Unlike the other delegates, the first argument is typed; the calls in
    /// GetAttachedHeatLossObjects still pass null for it, so handlers must accept a null
    /// HeatLossEntity.
    /// </summary>
    public delegate void PropertyChangeIfValueExists(HeatLossEntity heatLossEntity, Object payload2, Object payload3);

    /// <summary>
    /// Runtime serialization writes only instance fields, so the static totals and static callbacks
    /// below are never part of a saved HeatLoss; after loading, the totals keep whatever values the
    /// running process already holds.
    /// </summary>
    [Serializable]
    public class HeatLoss : ICloneable
    {
        /// <summary>
        /// Backing store for a total shared by all instances; it starts at 0.0 and nothing in this
        /// class resets or adds to it, so callers own both the accumulation and any reset before a
        /// new calculation.
        /// </summary>
        static double c_totalheatLoss;
        public static double totalHeatLoss
        {
            get
            {
                return c_totalheatLoss;
            }
            set
            {
                c_totalheatLoss = value;
            }
        }
        /// <summary>
        /// Same pattern as totalHeatLoss: one process-wide value, set and read only through the
        /// static property.
        /// </summary>
        static double c_totalSystemAndPickupHeatLoss;
        public static double totalSystemAndPickupHeatLoss
        {
            get
            {
                return c_totalSystemAndPickupHeatLoss;
            }
            set
            {
                c_totalSystemAndPickupHeatLoss = value;
            }
        }
        static double c_totalSlabLoss;
        public static double totalSlabLoss
        {
            get
            {
                return c_totalSlabLoss;
            }
            set
            {
                c_totalSlabLoss = value;
            }
        }
        static double c_totalRoomZeroPickupLoss;
        public static double totalRoomZeroPickupLoss
        {
            get
            {
                return c_totalRoomZeroPickupLoss;
            }
            set
            {
                c_totalRoomZeroPickupLoss = value;
            }
        }
        static double c_totalInfloorPickupLoad;
        public static double totalInfloorPickupLoad
        {
            get
            {
                return c_totalInfloorPickupLoad;
            }
            set
            {
                c_totalInfloorPickupLoad = value;
            }
        }
        /// <summary>
        /// One static callback slot serves every HeatLoss instance. Plain assignment replaces any
        /// earlier handler, while += through the property combines handlers, because the getter
        /// returns the current delegate and the setter stores whatever combined delegate it is
        /// given.
        /// </summary>
        [NonSerialized]
        static PropertyChangeIfValueExists c_RValueChanged;
        public static PropertyChangeIfValueExists RValueChanged
        {
            get
            {
                return c_RValueChanged;
            }
            set
            {
                c_RValueChanged = value;
            }
        }
        /// <summary>
        /// Second static slot, invoked after RValueChanged in GetAttachedHeatLossObjects.
        /// </summary>
        [NonSerialized]
        static PropertyChangeIfValueExists c_InfiltrationChanged;
        public static PropertyChangeIfValueExists InfiltrationChanged
        {
            get
            {
                return c_InfiltrationChanged;
            }
            set
            {
                c_InfiltrationChanged = value;
            }
        }
        /// <summary>
        /// Third static slot, invoked last in GetAttachedHeatLossObjects.
        /// </summary>
        [NonSerialized]
        static PropertyChangeIfValueExists c_AdditionalInfiltrationChanged;
        public static PropertyChangeIfValueExists AdditionalInfiltrationChanged
        {
            get
            {
                return c_AdditionalInfiltrationChanged;
            }
            set
            {
                c_AdditionalInfiltrationChanged = value;
            }
        }
        /// <summary>
        /// Per-instance callback. It is excluded from serialization, so a deserialized HeatLoss has
        /// no handler until one is assigned again. It is never invoked in this class; whoever calls
        /// it supplies the four payloads.
        /// </summary>
        [NonSerialized]
        PropertyChangeEventHandlerWithOptions c_HeatLossCalculated;
        public PropertyChangeEventHandlerWithOptions HeatLossCalculated
        {
            get
            {
                return c_HeatLossCalculated;
            }
            set
            {
                c_HeatLossCalculated = value;
            }
        }

        /// <summary>
        /// Shallow copy: the only instance field, the HeatLossCalculated delegate reference, is
        /// copied, so a clone notifies the same subscribers as the original. Static totals and
        /// static callbacks are not copied because they are shared anyway.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }


        /// <summary>
        /// Fires the three static callbacks in a fixed order, RValue, then Infiltration, then
        /// AdditionalInfiltration, passing null for every argument. It returns nothing, so any
        /// result comes only from side effects in the handlers. Slots that are not assigned are
        /// skipped.
        /// </summary>
        public void GetAttachedHeatLossObjects()
        {
            // Invoking a null delegate would throw NullReferenceException, so each slot is checked
            // before it is called.
            if (c_RValueChanged != null)
            {
                c_RValueChanged.Invoke(null, null, null);
            }
            if (c_InfiltrationChanged != null)
            {
                c_InfiltrationChanged.Invoke(null, null, null);
            }
            if (c_AdditionalInfiltrationChanged != null)
            {
                c_AdditionalInfiltrationChanged.Invoke(null, null, null);
            }
        }
    }

    /// <summary>
    /// The values are explicit, and BasementConstructed is 0, so a field of this enum type that was
    /// never assigned reads as BasementConstructed.
    /// </summary>
    public enum DesignDayHeatLossMethod
    {
        BasementConstructed = 0,
        FactoryConstructed = 1
    }

    /// <summary>
    /// Holds the results of a design-day pass: the maximum, minimum and average load per square
    /// foot, each with a string form, and the overall totals.
    /// </summary>
    [Serializable]
    public class CalculatedValsDescription
    {
        double c_MaxBtuPerSqFtDesignDay;
        public double MaxBtuPerSqFtDesignDay
        {
            get
            {
                return c_MaxBtuPerSqFtDesignDay;
            }
            set
            {
                c_MaxBtuPerSqFtDesignDay = value;
            }
        }

        /// <summary>
        /// Computed on every read from the current raw value, so it never goes stale. The rounding
        /// itself is done by Globals.RoundToString with argument 1.
        /// </summary>
        public string MaxBtuPerSqFtDesignDayFormatted
        {
            get
            {
                return Globals.RoundToString(c_MaxBtuPerSqFtDesignDay, 1);
            }
        }

        double c_MinBtuPerSqFtDesignDay;
        public double MinBtuPerSqFtDesignDay
        {
            get
            {
                return c_MinBtuPerSqFtDesignDay;
            }
            set
            {
                c_MinBtuPerSqFtDesignDay = value;
            }
        }

        public string MinBtuPerSqFtDesignDayFormatted
        {
            get
            {
                return Globals.RoundToString(c_MinBtuPerSqFtDesignDay, 1);
            }
        }

        double c_AverageBtuPerSqFtDesignDay;
        public double AverageBtuPerSqFtDesignDay
        {
            get
            {
                return c_AverageBtuPerSqFtDesignDay;
            }
            set
            {
                c_AverageBtuPerSqFtDesignDay = value;
            }
        }

        public string AverageBtuPerSqFtDesignDayFormatted
        {
            get
            {
                return Globals.RoundToString(c_AverageBtuPerSqFtDesignDay, 1);
            }
        }
        /// <summary>
        /// The property is get-only, but the list is created with the object and can be changed in
        /// place, so callers add and clear entries directly. It is an untyped ArrayList, so readers
        /// must cast each element.
        /// </summary>
        ArrayList c_MinMaxRooms = new ArrayList();
        public ArrayList MinMaxRooms
        {
            get
            {
                return c_MinMaxRooms;
            }
        }
        /// <summary>
        /// This value and the totals below are stored exactly as set, with no range checks; unset
        /// values read as 0.0.
        /// </summary>
        double _MaterialSize;
        public double MaterialSize
        {
            get
            {
                return _MaterialSize;
            }
            set
            {
                _MaterialSize = value;
            }
        }
        double _totalBTUH;
        public double totalBTUH
        {
            get
            {
                return _totalBTUH;
            }
            set
            {
                _totalBTUH = value;
            }
        }
        /// <summary>
        /// Stored independently of totalBTUH and totalIncludingSystem; nothing here keeps the three
        /// consistent, so the caller must set all of them from the same calculation.
        /// </summary>
        double _pickupEtc;
        public double pickupEtc
        {
            get
            {
                return _pickupEtc;
            }
            set
            {
                _pickupEtc = value;
            }
        }
        double _totalIncludingSystem;
        public double totalIncludingSystem
        {
            get
            {
                return _totalIncludingSystem;
            }
            set
            {
                _totalIncludingSystem = value;
            }
        }
    }

    /// <summary>
    /// Three independent doubles defaulting to 0.0. No relation between Total, Area and Volume is
    /// enforced, so a zero Area or Volume is accepted and any division by them is the caller's
    /// concern.
    /// </summary>
    [Serializable]
    public class UsefulHeatLossValues
    {
        double _total;
        public double Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }
        double _area;
        public double Area
        {
            get
            {
                return _area;
            }
            set
            {
                _area = value;
            }
        }
        double _volume;
        public double Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                _volume = value;
            }
        }
    }

    /// <summary>
    /// User-entered dimensions, R-values and infiltration figures for windows, walls, doors,
    /// ceilings and skylights. Every value defaults to 0.0 and accepts any double, including zero
    /// or negative values.
    /// </summary>
    [Serializable]
    public class SpecifiedHeatLosses
    {
        double c_windowHeight;
        public double WindowHeight
        {
            get
            {
                return c_windowHeight;
            }
            set
            {
                c_windowHeight = value;
            }
        }
        double c_windowWidth;
        public double WindowWidth
        {
            get
            {
                return c_windowWidth;
            }
            set
            {
                c_windowWidth = value;
            }
        }
        double c_windowRValue;
        public double WindowRValue
        {
            get
            {
                return c_windowRValue;
            }
            set
            {
                c_windowRValue = value;
            }
        }
        double c_windowInfiltration;
        public double WindowInfiltration
        {
            get
            {
                return c_windowInfiltration;
            }
            set
            {
                c_windowInfiltration = value;
            }
        }
        double c_windowFrameInfiltration;
        public double WindowFrameInfiltration
        {
            get
            {
                return c_windowFrameInfiltration;
            }
            set
            {
                c_windowFrameInfiltration = value;
            }
        }
        double c_wallRValue;
        public double WallRValue
        {
            get
            {
                return c_wallRValue;
            }
            set
            {
                c_wallRValue = value;
            }
        }
        double c_wallHeight;
        public double WallHeight
        {
            get
            {
                return c_wallHeight;
            }
            set
            {
                c_wallHeight = value;
            }
        }
        /// <summary>
        /// The field name differs from the property name. Runtime serialization keys saved data by
        /// field name, so renaming this or any other field here would stop previously saved objects
        /// from loading into it.
        /// </summary>
        double c_wallSillCrackInfilitration;
        public double WallSillCrackInfiltration
        {
            get
            {
                return c_wallSillCrackInfilitration;
            }
            set
            {
                c_wallSillCrackInfilitration = value;
            }
        }
        /// <summary>
        /// Door values mirror the window group: height and width for area, an R-value, and separate
        /// infiltration figures for the opening and its frame.
        /// </summary>
        double c_doorHeight;
        public double DoorHeight
        {
            get
            {
                return c_doorHeight;
            }
            set
            {
                c_doorHeight = value;
            }
        }
        double c_doorWidth;
        public double DoorWidth
        {
            get
            {
                return c_doorWidth;
            }
            set
            {
                c_doorWidth = value;
            }
        }
        double c_doorRValue;
        public double DoorRValue
        {
            get
            {
                return c_doorRValue;
            }
            set
            {
                c_doorRValue = value;
            }
        }
        double c_doorInfiltration;
        public double DoorInfiltration
        {
            get
            {
                return c_doorInfiltration;
            }
            set
            {
                c_doorInfiltration = value;
            }
        }
        double c_doorFrameInfiltration;
        public double DoorFrameInfiltration
        {
            get
            {
                return c_doorFrameInfiltration;
            }
            set
            {
                c_doorFrameInfiltration = value;
            }
        }
        double c_ceilingRValue;
        public double CeilingRValue
        {
            get
            {
                return c_ceilingRValue;
            }
            set
            {
                c_ceilingRValue = value;
            }
        }
        /// <summary>
        /// The skylight group has no height or width of its own, unlike windows and doors; only its
        /// R-value and two infiltration figures are stored.
        /// </summary>
        double c_skylightRValue;
        public double SkylightRValue
        {
            get
            {
                return c_skylightRValue;
            }
            set
            {
                c_skylightRValue = value;
            }
        }
        double c_skylightInfiltration;
        public double SkylightInfiltration
        {
            get
            {
                return c_skylightInfiltration;
            }
            set
            {
                c_skylightInfiltration = value;
            }
        }
        double c_skylightFrameInfiltration;
        public double SkylightFrameInfiltration
        {
            get
            {
                return c_skylightFrameInfiltration;
            }
            set
            {
                c_skylightFrameInfiltration = value;
            }
        }
        /// <summary>
        /// Stored alongside CeilingRValue, but no value in this class is derived from or checked
        /// against any other.
        /// </summary>
        double c_ceilingJointInfiltration;
        public double CeilingJointInfiltration
        {
            get
            {
                return c_ceilingJointInfiltration;
            }
            set
            {
                c_ceilingJointInfiltration = value;
            }
        }
    }
}
