/*
 * Fills a data series with a grid of 3D points: X and Y start at the series data minimum and step
 * by the chart's tick size, and Z is read from a flat array.
 */
namespace BusinessLogicLayer
{
    public class BarStyle
    {
        public BarStyle() { }
    }


    public class ChartFunctions
    {
        public ChartFunctions()
        {
        }
        public void DataFill(DataSeries ds, ChartStyle cs, int[] values)
        {
            //point spacing
            ds.XSpacing = 0.5f;
            ds.YSpacing = 0.5f;

            Point3[,] pnt = new Point3[ds.XNumber, ds.YNumber];

            //fill array
            int k = 0;
            for (int i = 0; i < ds.XNumber; i++)
            {
                for (int j = 0; j < ds.YNumber; j++)
                {
                    float x = ds.XDataMin + i * cs.XTick;
                    float y = ds.YDataMin + j * cs.YTick;
                    // k advances X-major, so values[i*YNumber+j] lands at pnt[i,j], and values
                    // needs at least XNumber*YNumber entries.
                    float z = values[k];
                    pnt[i, j] = new Point3(x, y, z,1);
                    k++;
                }
            }
            ds.PointArray = pnt;
        }
    }
}
