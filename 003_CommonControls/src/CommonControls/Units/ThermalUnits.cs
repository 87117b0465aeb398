using System;

namespace CommonControls.Units
{

    public class ThermalUnits
    {
        // Area Converter
        public static double SquaredCm2SqIn(double squaredCm)
        {

            return squaredCm * 0.15500031000;
        }

        // To m2
        public static double SqCm2SqMeters(double squaredCm)
        {
            return squaredCm * 0.0001;
        }

        // To m2
        public static double SqIn2SqMeters(double squaredIn)
        {

            return squaredIn * 0.00064516;
        }

        // Conversion Metric
        public static double DensityI2M(double densityImperial)
        {
            return densityImperial * 16.018460;
        }

        // To Imparial
        public static double DensityM2I(double densityMetric)
        {
            return densityMetric * 0.0624279620;
        }


        // Length Converter
        public static double LengthCm2Metr(double cm)
        {
            return cm / 100d;
        }

        public static double LengthMetr2Cm(double metres)
        {
            return metres * 100d;
        }

        // To m
        public static double LengthInch2Metr(double inches)
        {

            return inches * 0.0254000;
        }

        public static double LengthMetr2Inch(double metres)
        {
            return metres / 0.0254000;
        }

        // Conversion day R hr ft2 F / Btu to watt K/m2
        public static double? LambdaI2M(double? lambdaImperial)
        {
            if (!lambdaImperial.HasValue)
                return null;
            else
            {
                return lambdaImperial.Value * 0.14422800000;
            }
        }

        // To Metric
        public static double LambdaI2M(double lambdaImperial)
        {
            return lambdaImperial * 0.14422800000;
        }

        // Conversion watt K/m2 to day R hr ft2 F / Btu
        public static double LambdaM2I(double lambdaMetric)
        {
            return lambdaMetric * 6.93347180000;
        }

        // To Imperial
        public static double? LambdaM2I(double? lambdaMetric)
        {
            if (lambdaMetric != null)
            {
                return LambdaM2I((double)lambdaMetric);
            }
            return null;
        }

        // Conversion day R hr ft2 F / US perm to ng/(Pa sec m2)
        public static double Ma_GcI2M(double ma_gcImperial)
        {
            return ma_gcImperial / 29.493524700;
        }

        // Conversion ng/(Pa sec m2) to day R hr ft2 F / US perm 
        public static double Ma_GcM2I(double ma_gcMetric)
        {
            return ma_gcMetric * 29.493524700;
        }

        public static double PressureI2M(double psatImperial)
        {
            return psatImperial * 6894.757000;
        }

        public static double PressureM2I(double psatMetric)
        {
            return psatMetric / 6894.757000;
        }

        // Conversion Imperial F to Metric Celcium
        public static double TemperatureI2M(double tempImperial)
        {
            return (tempImperial - 32d) / 1.800000;
        }

        // Conversion Metric Celcium to Imperial F
        public static double TemperatureM2I(double tempMetric)
        {
            return tempMetric * 1.800000 + 32d;
        }

        // Conversion day R hr ft2 F / Btu to watt / (m2 K)
        public static double UTransmittanceI2M(double uImperial)
        {
            return uImperial * 5.678263000;
        }

        // Conversion watt / (m2 K) to day R hr ft2 F / Btu
        public static double UTransmittanceM2I(double uMetric)
        {
            return uMetric * 0.1761101820;
        }

        // Conversion day R hr ft2 F / Btu to m2 K /watt
        public static double ResistanceI2M(double rImperial)
        {
            return rImperial * 0.176110182;
        }

        public static double? ResistanceI2M(double? rImperial)
        {
            if (rImperial != null)
            {
                return ResistanceI2M((double)rImperial);
            }
            return null;
        }

        // Conversion m2 K /watt to day R hr ft2 F / Btu
        public static double ResistanceM2I(double rMetric)
        {
            return rMetric * 5.678263398;
        }

        public static double? ResistanceM2I(double? rMetric)
        {
            if (rMetric != null)
            {
                return ResistanceM2I((double)rMetric);
            }
            return null;
        }

        // Conversion R ft2 hr F / Btu to watt / (ft2 ⋅ F)
        // 129/Rimp
        public static double MiI2M(double miImperial)
        {
            return 129 / miImperial;
        }

        //Metric
        public static double? MiI2M(double? miImperial)
        {
            if (miImperial != null)
            {
                return MiI2M((double)miImperial);
            }
            return null;
        } // MiI2M

        // Conversion watt / (ft2 ⋅ F) to R ft2 hr F / Btu
        public static double MiM2I(double miMetric)
        {
            return 129 / miMetric;
        }

        // Imperial
        public static double? MiM2I(double? miMetric)
        {
            if (miMetric != null)
            {
                return MiM2I((double)miMetric);
            }
            return null;
        }

        public static double SdI2M(double sdImperial)
        {
            if (sdImperial != 0d)
            {
                return 3.280000 / sdImperial;
            }

            return 0d;
        } // SdI2M

        public static double SdM2I(double sdMetric)
        {
            if (sdMetric != 0d)
            {
                return 3.280000 / sdMetric;
            }

            return 0d;
        } // SdM2I

        public static double? SdM2I(double? sdMetric)
        {
            if (sdMetric != null)
            {
                return SdM2I((double)sdMetric);
            }
            return null;
        } // SdM2I

        public static double? SdI2M(double? sdImperial)
        {
            if (sdImperial != null)
            {
                if ((double)sdImperial != 0d)
                {
                    return SdI2M((double)sdImperial);
                }
            }
            return null;
        } // SdI2M

        public static double? CpI2M(double? cpImperial)
        {
            if (cpImperial != null)
            {
                if ((double)cpImperial != 0d)
                {
                    return CpI2M((double)cpImperial);
                }
            }
            return null;
        } // CpI2M

        public static double CpI2M(double cpImperial)
        {
            return cpImperial * 4186.7998046875;
        }

        // Conversion J/(kg K) to Btu/(lb F)
        public static double? CpM2I(double? cpMetric)
        {
            if (cpMetric != null)
            {
                if ((double)cpMetric != 0d)
                {
                    return CpM2I((double)cpMetric);
                }
            }
            return null;
        } // CpM2I

        public static double CpM2I(double cpMetric)
        {
            return cpMetric / 4186.7998046875;
        }

    }




}
