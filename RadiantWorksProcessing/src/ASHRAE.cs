namespace RadiantWorksEquations
{
    using System;

    /// <summary>
    /// The enumerations the program's model is described with, and the heat-transfer and
    /// hydraulic equations that work on values in English units.
    /// </summary>
    public class ASHRAE
    {
        /// <summary>
        /// Stored in project and defaults files as its integer value: 0 English, 1 metric (SI).
        /// </summary>
        public enum Units
        {
            English = 0,
            Metric = 1,
            SI = Metric,
            UNITS_SI = Metric
        }

        public enum ApplicationType
        {
            Heating,
            Snowmelt,
            Warm_Air
        }

        public enum ConstructionType
        {
            Slab,
            Thin_Slab,
            Joist,
            LamJoist,
            CMD,
            Sandwich_Over_Slab,
            SubRay_Over_Slab,
            Sandwich_Over_Frame_Floor,
            SubRay_Over_Frame_Floor
        }

        public enum ProductType
        {
            Onix_3_8,
            Onix_1_2,
            Onix_5_8,
            Onix_3_4,
            Onix_1,
            RadiantPEX_3_8,
            RadiantPEX_1_2,
            RadiantPEX_5_8,
            RadiantPEX_3_4,
            PEX_AP,
            PERT_1_2,
            WaterPEX_3_8,
            WaterPEX_1_2,
            WaterPEX_3_4,
            WaterPEX_1,
            HeatWeave,
            HeatWeaveSlab,
            WarmWireOverSlab,
            HeatPebbleElecticGrid,
            HeatWeaveSlabGrid,
            WarmWireOverSlabGrid,
            Trench_Heater,
            Wall_Radiator
        }

        public enum SpaceBelowType
        {
            SlabOnGrade,
            CrawlSpace,
            CrawlSpace_InsulatedStemWall,
            Basement,
            Basement_Heated,
            HeatedSpace,
            Exposed
        }

        public enum GlycolType
        {
            Propylene,
            Ethylene
        }

        /// <summary>
        /// The ASHRAE shielding classes of the infiltration model, 1 (no obstructions) to 5 (very
        /// heavy shielding).
        /// </summary>
        public enum ShieldingType
        {
            Class1 = 1,
            Class2,
            Class3,
            Class4,
            Class5
        }

        /// <summary>
        /// Indexes into the unit label table of Globals.GetLabel.
        /// </summary>
        public enum TargetMeasureLabelTypes
        {
            IndoorDesignTemp = 0,
            InputMode = 2
        }

        /// <summary>
        /// Conductivity of a layer from its R-value and thickness (feet or metres).
        /// </summary>
        public static double CalculateConductivity(double rValue, double thickness)
        {
            return thickness / rValue;
        }

        /// <summary>
        /// R-value of a layer from its thickness (feet or metres) and conductivity.
        /// </summary>
        public static double CalculateRValue(double thickness, double conductivity)
        {
            return thickness / conductivity;
        }

        /// <summary>
        /// Reynolds number ρ·V·D/μ of a fluid in a tube: density in lb/ft³, flow in GPM,
        /// dynamic viscosity in lbm/(ft·h) and inside diameter in inches. (The pressure drop
        /// calculator's default viscosity of 2.4 lbm/(ft·h), about 1 cP, is water near 70 °F, with
        /// its default density of water.)
        /// </summary>
        public static double ReynoldsNumber_E(double density, double gpm, double viscosity, double insideDiameter)
        {
            double diameter = insideDiameter / 12.0;
            double velocity = gpm / 448.831 / (Math.PI / 4.0 * diameter * diameter);
            return density * velocity * diameter * 3600.0 / viscosity;
        }

        /// <summary>
        /// Head loss in feet of the fluid by Darcy-Weisbach, f·(L/D)·V²/2g, with the Churchill
        /// friction factor (laminar through turbulent flow): flow in GPM, density in lb/ft³,
        /// viscosity in lbm/(ft·h), length, inside diameter and roughness in feet.
        /// </summary>
        public static double TubingHeadLoss_E(double gpm, double density, double viscosity, double length, double insideDiameter, double roughness)
        {
            double velocity = gpm / 448.831 / (Math.PI / 4.0 * insideDiameter * insideDiameter);
            double reynolds = ReynoldsNumber_E(density, gpm, viscosity, insideDiameter * 12.0);
            double a = Math.Pow(2.457 * Math.Log(1.0 / (Math.Pow(7.0 / reynolds, 0.9) + 0.27 * roughness / insideDiameter)), 16);
            double b = Math.Pow(37530.0 / reynolds, 16);
            double frictionFactor = 8.0 * Math.Pow(Math.Pow(8.0 / reynolds, 12) + 1.0 / Math.Pow(a + b, 1.5), 1.0 / 12.0);
            return frictionFactor * length / insideDiameter * velocity * velocity / (2.0 * 32.174);
        }
    }
}
