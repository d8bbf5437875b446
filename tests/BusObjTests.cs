/*
 * Unit tests for the point and triangle types: reading coordinate text in northing-easting or X-Y
 * order, number parsing that ignores the current culture, writing text back out, and rejecting bad
 * input.
 */
namespace Tests
{
	using BusObj;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using Xunit;

	public class BusObjTests
	{
		[Fact]
		public void ReadsPointInEitherOrder()
		{
			// Northing-easting text puts Y first, so "100 200 5" gives X 200 and Y 100, while X-Y
			// text keeps the order as written.
			Point ne = Point.PointFromNorthingEasting("100 200 5");
			Point xy = Point.PointFromXY("100 200 5");

			Assert.Equal(new[] { 200.0, 100.0, 5.0 }, new[] { ne.X, ne.Y, ne.Z });
			Assert.Equal(new[] { 100.0, 200.0, 5.0 }, new[] { xy.X, xy.Y, xy.Z });
		}

		[Fact]
		public void ReadsDecimalPointUnderCommaCulture()
		{
			// Under de-DE the comma is the decimal separator, so these parses pass only if the dot
			// is read as a decimal point whatever the current culture; the finally block restores
			// the culture for later tests.
			CultureInfo before = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Assert.Equal(50.5, Point.PointFromNorthingEasting("100 200 50.5").Elevation);
				Assert.Equal(0.25, Point.PointFromXY("0.25 1 2").X);
			}
			finally
			{
				CultureInfo.CurrentCulture = before;
			}
		}

		[Fact]
		public void WritesPointInEitherOrder()
		{
			Point p = Point.PointFromNorthingEasting("100 200 -5");

			Assert.Equal("100 200 -5", p.ToNorthingEastingString());
			Assert.Equal("200 100 -5", p.ToXYZString());
		}

		[Fact]
		public void ThrowsOnPointTextWithLetters()
		{
			Assert.Throws<ArgumentException>(() => Point.PointFromNorthingEasting("100 abc 5"));
			Assert.Throws<ArgumentException>(() => Point.PointFromXY("x 1 2"));
		}

		[Fact]
		public void BuildsTriangleFromListOrArrayAndWritesNineNumbers()
		{
			Point a = Point.PointFromXY("0 0 1");
			Point b = Point.PointFromXY("4 0 2");
			Point c = Point.PointFromXY("0 3 3");

			Triangle fromList = new Triangle(new List<Point> { a, b, c });
			Triangle fromArray = new Triangle(new[] { a, b, c });

			// Each vertex adds three numbers in turn, and the northing-easting form swaps the
			// first two, so b at X 4, Y 0 is written as 0 4 2.
			Assert.Equal("0 0 1 4 0 2 0 3 3", fromList.ToXYZString());
			Assert.Equal("0 0 1 0 4 2 3 0 3", fromArray.ToNorthingEastingString());
		}

		[Fact]
		public void ThrowsOnTriangleOfTwoPoints()
		{
			Point a = new Point();
			Point b = new Point();

			Assert.Throws<ArgumentException>(() => new Triangle(new List<Point> { a, b }));
			Assert.Throws<ArgumentException>(() => new Triangle(new[] { a, b }));
		}
	}
}
