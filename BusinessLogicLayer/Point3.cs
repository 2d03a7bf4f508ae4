/*
 * Mutable homogeneous point whose two Transform overloads overwrite it in place. The plain
 * overload multiplies all four components by a Matrix3. The chart overload maps only X and Y to
 * picture pixels, leaving Z and W unchanged.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BusinessLogicLayer
{
    public class Point3
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        public float W { get; set; }

        public Point3()
        {
            W = 1;
        }

        public Point3(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
        
        public void Transform(Matrix3 m)
        {
            float[] p = m.VectorMultiply(new float[] { X, Y, Z, W });
            X = p[0];
            Y = p[1];
            Z = p[2];
            W = p[3];
        }
        
        /// <summary>
        /// Normalises each axis to -0.5..0.5 from the ChartStyle range, then scales; a projected X
        /// of 0 lands at 1.1 * Width / 2, e.g. 110 px in a 200 px picture.
        /// </summary>
        public void Transform(Matrix3 m, Size sizePicture, ChartStyle cs)
        {
            float xn = (X - cs.XMin) / (cs.XMax - cs.XMin) - 0.5f;
            float yn = (Y - cs.YMin) / (cs.YMax - cs.YMin) - 0.5f;
            float zn = (Z - cs.ZMin) / (cs.ZMax - cs.ZMin) - 0.5f;
            float[] pn = m.VectorMultiply(new float[] { xn, yn, zn, W });
            X = pn[0];
            Y = pn[1];            
            float x0 = 1.1f;    //coordenadas da origem do grafico na tela
            float y0 = 1.1f;
            float x1 = 1.9f;    //escalonamento 
            float y1 = 1.6f;
            X = (x0 + x1 * X) * sizePicture.Width / 2;
            Y = (y0 - y1 * Y) * sizePicture.Height / 2;
        }
    }
}
