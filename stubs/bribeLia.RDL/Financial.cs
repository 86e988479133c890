// Stand-in for the report engine (not part of this code base): the financial functions that report
// expressions may call as Financial.Name(...). The expression editor lists the public static
// methods here by reflection. Payments made at the end of each period.
using System;

namespace bribeLia.RDL
{
    public static class Financial
    {
        /// <summary>Payment per period of a loan of pv over nper periods.</summary>
        public static double Pmt(double rate, double nper, double pv)
        {
            return rate == 0 ? -pv / nper : -pv * rate / (1 - Math.Pow(1 + rate, -nper));
        }

        /// <summary>Future value of pv plus nper payments of pmt.</summary>
        public static double FV(double rate, double nper, double pmt, double pv)
        {
            if (rate == 0)
                return -(pv + pmt * nper);
            double growth = Math.Pow(1 + rate, nper);
            return -(pv * growth + pmt * (growth - 1) / rate);
        }

        /// <summary>Present value of nper payments of pmt.</summary>
        public static double PV(double rate, double nper, double pmt)
        {
            return rate == 0 ? -pmt * nper : -pmt * (1 - Math.Pow(1 + rate, -nper)) / rate;
        }

        /// <summary>Straight-line depreciation per period.</summary>
        public static double SLN(double cost, double salvage, double life)
        {
            return (cost - salvage) / life;
        }
    }
}
