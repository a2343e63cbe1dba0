/*
 * Holds an X/Y pair; the constructor rounds both to three decimals with halves away from zero, but
 * the property setters store values unrounded.
 */
using System;
using System.Data.SqlTypes;

namespace TelroVia.Source.Common
{
    public class ClsPoint
    {
        public double X { get; set; }
        public double Y { get; set; }

        public ClsPoint(double x, double y)
        {
            X = Math.Round(x, 3, MidpointRounding.AwayFromZero);
            Y = Math.Round(y, 3, MidpointRounding.AwayFromZero);
        }
    }
}
