namespace RadiantWorksEquations
{
    /// <summary>
    /// Unit conversions between the English and metric (SI) values the program shows and stores.
    /// Temperature differences (Delta) convert without the 32 degree offset.
    /// </summary>
    public static class Conversions
    {
        public static double F_to_C(double f)
        {
            // Subtracts the 32 degree offset before scaling, so 212 °F gives 100 °C.
            return (f - 32.0) * 5.0 / 9.0;
        }

        public static double C_to_F(double c)
        {
            return c * 9.0 / 5.0 + 32.0;
        }

        public static double DeltaF_to_DeltaC(double f)
        {
            // No offset for a difference, so an 18 °F rise is a 10 °C rise.
            return f * 5.0 / 9.0;
        }

        public static double DeltaC_to_DeltaF(double c)
        {
            return c * 9.0 / 5.0;
        }

        public static double Inch_to_Feet(double inches)
        {
            return inches / 12.0;
        }

        public static double Inch_to_Centimeter(double inches)
        {
            return inches * 2.54;
        }

        public static double Centimeter_to_Inch(double cm)
        {
            return cm / 2.54;
        }

        public static double Centimeter_to_Meter(double cm)
        {
            return cm / 100.0;
        }

        public static double Feet_to_Meter(double feet)
        {
            return feet * 0.3048;
        }

        public static double Meter_to_Feet(double meters)
        {
            return meters / 0.3048;
        }

        public static double SqFeet_to_SqMeter(double sqFeet)
        {
            // Exactly 0.3048 squared.
            return sqFeet * 0.09290304;
        }

        public static double SqMeter_to_SqFeet(double sqMeters)
        {
            return sqMeters / 0.09290304;
        }

        public static double BTU_per_Hour_to_W(double btuh)
        {
            return btuh * 0.29307107;
        }

        public static double W_to_BTU_per_Hour(double watts)
        {
            return watts / 0.29307107;
        }

        public static double BTU_per_Hour_SqFt_to_Watts_per_SqMeter(double flux)
        {
            // Equal to 0.29307107 / 0.09290304, the watt factor divided by the square-metre
            // factor.
            return flux * 3.15459075;
        }

        public static double Watts_per_SqMeter_to_BTU_per_Hour_SqFt(double flux)
        {
            return flux / 3.15459075;
        }

        /// <summary>
        /// R-value in ft²·°F·h/BTU to m²·K/W.
        /// </summary>
        public static double RValue_English_to_SI(double r)
        {
            // The inverse of about 5.678, so R-19 in English units is about R-3.35 in SI.
            return r * 0.17611;
        }

        public static double RValue_SI_to_English(double r)
        {
            return r / 0.17611;
        }

        /// <summary>
        /// Conductivity in BTU/(h·ft·°F) to W/(m·K).
        /// </summary>
        public static double Conductivity_English_to_SI(double k)
        {
            // Equal to 0.29307107 / (0.3048 × 5/9), the BTU/h factor over one foot and one
            // Fahrenheit degree.
            return k * 1.730735;
        }

        public static double Conductivity_SI_to_English(double k)
        {
            return k / 1.730735;
        }

        public static double Gallons_to_Liters(double gallons)
        {
            return gallons * 3.785411784;
        }

        public static double Liters_to_Gallons(double liters)
        {
            return liters / 3.785411784;
        }

        public static double GPM_to_LPS(double gpm)
        {
            // Uses the 3.785411784 litre gallon and divides by 60 to go from minutes to seconds,
            // so 60 gpm gives about 3.785 L/s.
            return gpm * 3.785411784 / 60.0;
        }

        public static double LPS_to_GPM(double lps)
        {
            return lps * 60.0 / 3.785411784;
        }

        public static double MPH_to_KPH(double mph)
        {
            return mph * 1.609344;
        }

        public static double KPH_to_MPH(double kph)
        {
            return kph / 1.609344;
        }

        public static double CubicFeet_to_CubicMeter(double cubicFeet)
        {
            // Exactly 0.3048 cubed.
            return cubicFeet * 0.028316846592;
        }

        public static double CubicMeter_to_CubicFeet(double cubicMeters)
        {
            return cubicMeters / 0.028316846592;
        }

        /// <summary>
        /// Air changes per hour to cubic feet per minute for a room volume in cubic feet.
        /// </summary>
        public static double ACH_to_CFM(double ach, double volume)
        {
            // The volume must be in cubic feet. ACH times volume gives cubic feet per hour, and
            // dividing by 60 gives per minute, so 0.5 ACH in 12000 ft³ is 100 CFM.
            return ach * volume / 60.0;
        }

        public static double CFM_to_ACH(double cfm, double volume)
        {
            // A zero volume gives infinity, or NaN when cfm is also zero, with no exception
            // thrown.
            return cfm * 60.0 / volume;
        }
    }
}
