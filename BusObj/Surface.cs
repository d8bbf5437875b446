/*
 * Models a triangulated surface as numbered points plus triangles of three Point objects.
 * Triangles hold Point references directly, not dictionary keys. Each triangle prints its vertices
 * by delegating to Point in either coordinate order.
 */
using System.Collections.Generic;

namespace BusObj
{
    public class Surface
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public Dictionary<int, Point> Points { get; set; }
        public List<Triangle> Triangles { get; set; }
        public Surface()
        {
            // Both collections start empty, so callers can add to them at once.
            this.Points = new Dictionary<int, Point>();
            this.Triangles = new List<Triangle>();
        }
    }

    public class Triangle
    {
        private Point[] _vertices;

        /// <summary>
        /// Any count but three throws. ToArray copies the list, so later edits to the list don't
        /// reach the triangle.
        /// </summary>
        public Triangle(List<Point> vertices)
        {
            if (vertices.Count != 3)
            {
                throw new System.ArgumentException("There must be three points in the list.");
            }
            this._vertices = vertices.ToArray();
        }

        public Triangle(Point[] vertices)
        {
            if (vertices.Length != 3)
            {
                throw new System.ArgumentException("There must be three points in the array.");
            }
            // The caller's array is kept, not copied, so changing it afterward changes this
            // triangle.
            this._vertices = vertices;
        }

        public string ToXYZString()
        {
            // Gives nine space-separated numbers, three per vertex.
            return $@"{_vertices[0].ToXYZString()} {_vertices[1].ToXYZString()} {_vertices[2].ToXYZString()}";
        }

        public string ToNorthingEastingString()
        {
            return $@"{_vertices[0].ToNorthingEastingString()} {_vertices[1].ToNorthingEastingString()} {_vertices[2].ToNorthingEastingString()}";
        }
    }
}
