/*
 * Reads every Surface element from an XML document and turns each one whose first Definition has
 * surfType "TIN" into a Surface object. ParseXML copies each surface into its own XmlDocument and
 * hands it to ParseSurface. ParseSurface fills the Points map keyed by id first, then looks up
 * each face's three ids in that map, so a face depends on the points it names.
 */
namespace BusLogic
{
	using BusObj;
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	using System.Xml;

	public class ParseXmlFile
	{	
		public static List<Surface> ParseXML(XmlDocument doc)
		{		

			XmlNodeList surfaceNodeList = doc.GetElementsByTagName("Surface");

			List<Surface> surfaceList = new List<Surface>();

			foreach (XmlNode surfaceNode in surfaceNodeList)
			{
				Surface surface = new Surface();

				// Searching the copy keeps the Definition, P and F lookups from reaching elements
				// of other surfaces.
				XmlDocument surfaceDoc = new XmlDocument();
				surfaceDoc.LoadXml(surfaceNode.OuterXml);

				surface.Name = surfaceNode.Attributes["name"].Value; 

				XmlNodeList definitionNodeList = surfaceDoc.GetElementsByTagName("Definition");
				surface.Type = definitionNodeList[0].Attributes["surfType"].Value;

				if (surface.Type != "TIN")
				{
					continue;
				}

				ParseSurface(surfaceDoc, surface);

				surfaceList.Add(surface);
			}

			return surfaceList;
		}

		private static void ParseSurface(XmlDocument surfaceDoc, Surface surface)
		{
			XmlNodeList pointNodeList = surfaceDoc.GetElementsByTagName("P");

			foreach(XmlNode point in pointNodeList)
			{
				Point p = Point.PointFromNorthingEasting(point.InnerText);

				int pointNumber = int.Parse(point.Attributes["id"].Value);

				surface.Points.Add(pointNumber, p);
			}

			XmlNodeList faceNodeList = surfaceDoc.GetElementsByTagName("F");

			Regex faceRx = new Regex(@"^(\d+)\s+(\d+)\s+(\d+)$");

			foreach (XmlNode face in faceNodeList)
			{

				// A face whose i attribute equals 1 is skipped, while a face with no i attribute
				// is kept.
				if (face.Attributes["i"] != null)
				{
					if (int.Parse(face.Attributes["i"].Value) == 1)
					{
						continue;
					}
				}

				string faceValue = face.InnerText;

				// Text that is not exactly three whitespace-separated integers, such as "1 2",
				// adds no triangle.
				if (faceRx.IsMatch(faceValue))
				{
					Match m = faceRx.Match(faceValue);
					List<Point> points = new List<Point>();

					for (int i = 1; i < m.Groups.Count; i++)
					{
						var pointNumber = int.Parse(m.Groups[i].Value);
						points.Add(surface.Points[pointNumber]);
					}

					Triangle t = new Triangle(points);

					surface.Triangles.Add(t);
				}

			}
		}
	}
}
