using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    class TrendGraphFunctions
    {
        /// <summary>
        /// Ordinary least squares fit y = a + b x; returns {intercept, slope}. The sums are doubles,
        /// because X is in years. With fewer than two distinct X values the divisor is zero and the
        /// division gives NaN or infinity.
        /// </summary>
        public Single[] CalculateOLS(List<PointF> points)
        {
            double sumX = 0;
            double sumXSquared = 0;
            double sumY = 0;
            double sumXY = 0;
            float yIntercept;
            float slope;
            for (int i = 0; i < points.Count; i++)
            {
                sumX += points[i].X;
                sumXSquared += Math.Pow(points[i].X, 2);
                sumY += points[i].Y;
                sumXY += (double)points[i].X * points[i].Y;
            }

            yIntercept = (float)((sumXSquared * sumY - sumXY * sumX) / (points.Count * sumXSquared - Math.Pow(sumX, 2)));
            slope = (float)((points.Count * sumXY - sumX * sumY) / (points.Count * sumXSquared - Math.Pow(sumX, 2)));

            return new float[2] { yIntercept, slope };
        }
        /// <summary>
        /// The change predicted over one X step, rounded to 2 places; e.g. points (0,1),(1,3) give
        /// 2.
        /// </summary>
        public Single CalculateSlope(List<PointF> points)
        {
            float lastX = points.Max(p => p.X);
            float nextX = lastX + 1;
            float[] regressionParams = CalculateOLS(points);

            float lastY = regressionParams[0] + regressionParams[1] * lastX;
            float nextY = regressionParams[0] + regressionParams[1] * nextX;

            return (float)Math.Round(nextY - lastY, 2);
        }
    }
}
