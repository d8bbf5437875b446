/*
 * Builds small LandXML documents in memory and checks the parser. TIN surfaces yield points keyed
 * by id and triangles resolved from face ids, and each surface keeps its own ids. Other surface
 * types, hidden faces and faces that are not three ids are left out.
 */
namespace Tests
{
	using BusLogic;
	using BusObj;
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Xunit;

	public class ParseXmlFileTests
	{
		private static List<Surface> Parse(string surfaces)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml($"<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\"><Surfaces>{surfaces}</Surfaces></LandXML>");
			return ParseXmlFile.ParseXML(doc);
		}

		private static string Tin(string name, string points, string faces)
		{
			return $"<Surface name=\"{name}\"><Definition surfType=\"TIN\"><Pnts>{points}</Pnts><Faces>{faces}</Faces></Definition></Surface>";
		}

		[Fact]
		public void ReadsTinSurfacePointsAndTriangles()
		{
			List<Surface> surfaces = Parse(Tin("Ground", "<P id=\"1\">10 20 1</P><P id=\"2\">10 30 2</P><P id=\"5\">15 20 3</P>", "<F>1 2 5</F>"));

			Surface surface = Assert.Single(surfaces);
			Assert.Equal("Ground", surface.Name);
			Assert.Equal("TIN", surface.Type);
			// Ids are kept as written rather than renumbered, so id 5 stays 5 even though only
			// three points exist.
			Assert.Equal(new[] { 1, 2, 5 }, surface.Points.Keys);
			Assert.Equal("15 20 3", surface.Points[5].ToNorthingEastingString());
			// Point text is northing-easting, so P 1 "10 20 1" becomes X 20, Y 10 as the first
			// three numbers.
			Assert.Equal("20 10 1 30 10 2 20 15 3", Assert.Single(surface.Triangles).ToXYZString());
		}

		[Fact]
		public void LeavesOutOtherSurfaceTypesHiddenFacesAndMalformedFaces()
		{
			string points = "<P id=\"1\">0 0 0</P><P id=\"2\">0 1 0</P><P id=\"3\">1 0 0</P>";
			string faces = "<F i=\"0\">1 2 3</F><F i=\"1\">3 2 1</F><F>1 2</F><F>1 2 x</F>";
			string grid = "<Surface name=\"Grid\"><Definition surfType=\"grid\" /></Surface>";

			Surface surface = Assert.Single(Parse(grid + Tin("Ground", points, faces)));

			Assert.Equal("Ground", surface.Name);
			// Only the face with i="0" survives; the i="1" face, the two-id face and the face
			// containing a letter are dropped, and the grid surface yields no entry.
			Assert.Equal("0 0 0 1 0 0 0 1 0", Assert.Single(surface.Triangles).ToXYZString());
		}

		[Fact]
		public void KeepsPointsOfEachSurfaceApart()
		{
			List<Surface> surfaces = Parse(
				Tin("A", "<P id=\"1\">1 1 1</P><P id=\"2\">1 2 1</P><P id=\"3\">2 1 1</P>", "<F>1 2 3</F>") +
				Tin("B", "<P id=\"1\">5 5 5</P><P id=\"2\">5 6 5</P><P id=\"3\">6 5 5</P>", "<F>1 2 3</F>"));

			Assert.Equal(2, surfaces.Count);
			Assert.Equal("1 1 1 2 1 1 1 2 1", surfaces[0].Triangles[0].ToXYZString());
			Assert.Equal("5 5 5 6 5 5 5 6 5", surfaces[1].Triangles[0].ToXYZString());
		}

		[Fact]
		public void ThrowsOnRepeatedPointIdOrUnknownPointNumber()
		{
			Assert.Throws<ArgumentException>(() => Parse(Tin("A", "<P id=\"1\">1 1 1</P><P id=\"1\">2 2 2</P>", "")));
			Assert.Throws<KeyNotFoundException>(() => Parse(Tin("A", "<P id=\"1\">1 1 1</P><P id=\"2\">1 2 1</P>", "<F>1 2 9</F>")));
		}
	}
}
