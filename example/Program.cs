/*
 * Loads the LandXML file named on the command line and parses its surfaces. For each surface it
 * prints the point and triangle counts, then one line of coordinates per triangle.
 */
namespace Example
{
	using BusLogic;
	using BusObj;
	using System;
	using System.Xml;

	public class Program
	{
		public static int Main(string[] args)
		{
			// Exit code 1 signals wrong usage.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- FILE.xml");
				return 1;
			}

			XmlDocument doc = new XmlDocument();
			doc.Load(args[0]);

			foreach (Surface surface in ParseXmlFile.ParseXML(doc))
			{
				Console.WriteLine($"{surface.Name}: {surface.Points.Count} points, {surface.Triangles.Count} triangles");

				foreach (Triangle triangle in surface.Triangles)
				{
					Console.WriteLine(triangle.ToXYZString());
				}
			}

			return 0;
		}
	}
}
