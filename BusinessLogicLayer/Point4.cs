/*
 * Pairs a Point3 with an extra float V; the empty constructor gives a fresh Point3 with W = 1 and
 * V = 0.
 */
using System.Drawing.Drawing2D;

namespace BusinessLogicLayer
{
    public class Point4
    {
        public Point3 Point3 { get; set; }

        public float V { get; set; }

        public Point4()
        {
            Point3 = new Point3();
            V = 0;
        }

        public Point4(Point3 pt3, float v)
        {
            Point3 = pt3;
            V = v;
        }        
    }
}
