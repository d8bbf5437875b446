/*
 * Stores one three-coordinate point and converts it to and from whitespace-separated text. A
 * single array backs two naming schemes: X/Easting, Y/Northing and Z/Elevation name the same
 * slots. The two parse methods therefore differ only in which slot takes the first number. Each
 * string method writes in the order its matching parser reads.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace BusObj
{
    public class Point
    {
        // Properties
        private double[] _coordinates;
        public double X { get { return _coordinates[0]; } set { this._coordinates[0] = value; } }
        public double Y { get { return _coordinates[1]; } set { this._coordinates[1] = value; } }
        public double Z { get { return _coordinates[2]; } set { this._coordinates[2] = value; } }
        public double Northing { get { return _coordinates[1]; } set { this._coordinates[1] = value; } }
        public double Easting { get { return _coordinates[0]; } set { this._coordinates[0] = value; } }
        public double Elevation { get { return _coordinates[2]; } set { this._coordinates[2] = value; } }

        public Point()
        {
            _coordinates = new double[3];
        }

        public static Point PointFromNorthingEasting(string input)
        {
            Point point = new Point();
            // Three optionally signed decimals with optional whitespace between them; every part
            // is optional, so a group can match the empty string.
            string pattern = @"^([-+]?\d*\.?\d*)\s*([-+]?\d*\.?\d*)\s*([-+]?\d*\.?\d*)$";
            Regex regex = new Regex(pattern);
            if (regex.IsMatch(input))
            {
                Match match = regex.Match(input);
                // The first number goes to index 1: "100 200 5" gives Northing 100 and Easting
                // 200, which read back as X 200 and Y 100.
                point.Northing = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                point.Easting = double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
                // Input like "100 200" passes the regex, but its empty third group makes
                // double.Parse throw FormatException rather than ArgumentException.
                point.Elevation = double.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
                return point;
            }
            else
            {
                throw new System.ArgumentException("Input is not in correct format");
            }
        }

        public static Point PointFromXY(string input)
        {
            Point point = new Point();
            string pattern = @"^([-+]?\d*\.?\d*)\s*([-+]?\d*\.?\d*)\s*([-+]?\d*\.?\d*)$";
            Regex regex = new Regex(pattern);
            if (regex.IsMatch(input))
            {
                Match match = regex.Match(input);
                // Same pattern, but here the first number lands in index 0, so "100 200 5" gives X
                // 100 and Y 200.
                point.X = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                point.Y = double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
                point.Z = double.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
                return point;
            }
            else
            {
                throw new System.ArgumentException("Input is not in correct format");
            }
        }

        public string ToXYZString()
        {
            // Interpolation formats with the current culture, while the parsers read with the
            // invariant culture.
            return $"{this.X} {this.Y} {this.Z}";
        }

        public string ToNorthingEastingString()
        {
            // Northing comes first, matching the order PointFromNorthingEasting reads.
            return $"{this.Northing} {this.Easting} {this.Elevation}";
        }
    }
}
