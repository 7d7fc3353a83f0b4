using System;

namespace RT2_5.Models.Utilities
{
    public static class DecimalTools
    {
        // Cuts the value toward zero at the given number of decimal places, without rounding.
        public static decimal Truncate(decimal value, int decimals)
        {
            decimal factor = 1m;
            for (int i = 0; i < decimals; i++)
                factor *= 10m;
            return Math.Truncate(value * factor) / factor;
        }
    }
}
