/*
 * Renders a grid of points from a DataSeries as a colour-filled 3-D surface chart, and builds a
 * matching colour-bar legend. AddChart projects every grid point with an azimuth/elevation matrix.
 * It then walks each cell and hands the cell's unprojected corners to Interp, which splits the
 * cell into sub-quads, colours each one through AddColor and fills its projected outline. If the
 * line style is visible, AddChart then outlines the cell. AddColorBar uses the same AddColor
 * lookup and the same fixed 0 to 40 Z range, so bar colours match the chart. CMap must be set
 * before either drawing method runs, and NumberInterp before AddChart.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BusinessLogicLayer
{
    public class DrawChart
    {
        #region Propriedades
        /// <summary>
        /// Colour table with one row per colour and at least four columns, read by AddColor as
        /// alpha, red, green and blue. Each value must lie in 0 to 255 for Color.FromArgb, and low
        /// rows serve low Z.
        /// </summary>
        public int[,] CMap;

        public bool IsColorMap { get; set; }

        public bool IsHiddenLine { get; set; }

        public bool IsInterp { get; set; }

        /// <summary>
        /// Subdivisions per cell edge used by Interp, so each cell becomes NumberInterp squared
        /// filled sub-quads; a value of 0 fills nothing.
        /// </summary>
        public int NumberInterp { get; set; }

        public int NumberCountours { get; set; }

        public float SliceLocation { get; set; }

        public bool IsBarSingleColor { get; set; }
        #endregion

        public DrawChart()
        {           
        }

        public void AddChart(Graphics g, DataSeries ds, ChartStyle cs, Size sizePictureBox)
        {
            int[] hiddenPoints = { 0, 1, 2, 7, 8, 9, 10, 11, 18, 19, 20, 29, 70, 79, 80, 81, 88, 89, 90, 91, 92, 97, 98, 99 };
            Pen clinhas = new Pen(ds.LineStyle.LineColor, ds.LineStyle.LineThickness);
            clinhas.DashStyle = ds.LineStyle.LinePattern;
            SolidBrush Br1 = new SolidBrush(Color.White);

            Matrix3 m = Matrix3.AzimuthElevation(cs.Elevation, cs.Azimuth);
            PointF[] pfa = new PointF[4];
            Point3[,] ptArr = ds.PointArray;
            // Transform rewrites X and Y of the Point3 objects held in ptArr, so their unprojected
            // values are copied here first. Interp needs them because it interpolates in data
            // space and projects on its own.
            Point3[,] ptArrOriginal = new Point3[ptArr.GetLength(0), ptArr.GetLength(1)];                      

            //Transforming points
            float zmin = 0;
            // Fixed Z range for colour lookup; AddColorBar uses the same pair, so the legend stays
            // in step with the chart.
            float zmax = 40;
            for (int i = 0; i < ptArr.GetLength(0); i++)
                for (int j = 0; j < ptArr.GetLength(1); j++)
                {
                    ptArrOriginal[i, j] = new Point3(ptArr[i, j].X, ptArr[i, j].Y, ptArr[i, j].Z, 1);
                    ptArr[i, j].Transform(m, sizePictureBox, cs);
                }

            //Drawing points    
            for (int i = 0; i < ptArr.GetLength(0) - 1; i++)
                for (int j = 0; j < ptArr.GetLength(1) - 1; j++)
                {
                    // For azimuths in [-180, 0) the rows are visited from last to first, e.g. with
                    // 10 rows, i = 0 gives fi = 8. Later fills paint over earlier ones, so this
                    // order decides which cells end up on top.
                    int fi = i;
                    if (cs.Azimuth >= -180 && cs.Azimuth < 0)                        
                        fi = ptArr.GetLength(0) - 2 - i;  //inverte o mapa                                          

                    // Transform leaves Z unchanged, so the test compares the measured value of the
                    // row being painted.
                    if (ptArr[fi, j].Z >= -1)
                    {    //No pontos
                        //Busca pontos mais proximos
                        Point3[] pta = new Point3[4];                                                                       
                        pta[0] = ptArrOriginal[fi, j];
                        pta[1] = ptArrOriginal[fi, j + 1];
                        pta[2] = ptArrOriginal[fi + 1, j + 1];
                        pta[3] = ptArrOriginal[fi + 1, j];
                        // A cell is skipped, neither filled nor outlined, when any of its four
                        // corners has Z equal to -100.
                        if (pta[0].Z != -100 && pta[1].Z != -100 && pta[2].Z != -100 && pta[3].Z != -100)
                        {
                            // Corners go in the order (fi,j), (fi,j+1), (fi+1,j+1), (fi+1,j);
                            // Interp treats pta[0] and pta[2] as opposite corners.
                            Interp(sizePictureBox, g, cs, m, pta, zmin, zmax, 1);

                            //Linhas
                            pfa[0] = new PointF(ptArr[fi, j].X, ptArr[fi, j].Y);
                            pfa[1] = new PointF(ptArr[fi, j + 1].X, ptArr[fi, j + 1].Y);
                            pfa[2] = new PointF(ptArr[fi + 1, j + 1].X, ptArr[fi + 1, j + 1].Y);
                            pfa[3] = new PointF(ptArr[fi + 1, j].X, ptArr[fi + 1, j].Y);
                            // The outline uses the projected corners and comes after Interp's
                            // fill, so it stays drawn over it.
                            if (ds.LineStyle.IsVisible)
                                g.DrawPolygon(clinhas, pfa);
                        }
                    }
                }
            clinhas.Dispose();
            Br1.Dispose();
        }

        /// <summary>
        /// Returns a new bitmap the size of sizePic that the caller owns and should dispose; only
        /// the Graphics made here is released.
        /// </summary>
        public Bitmap AddColorBar(DataSeries ds, ChartStyle cs, Size sizePic)
        {            
            Bitmap picBar = new Bitmap(sizePic.Width, sizePic.Height);
            Graphics g = Graphics.FromImage(picBar);
            g.Clear(Color.White);
            Pen Pw1 = new Pen(Color.Black, 1);
            SolidBrush Br1 = new SolidBrush(cs.TickColor);
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Near;
            SizeF size = g.MeasureString("A", cs.TickFont);
            int x;
            int y;
            int width;
            int height;
            Point3[] pta = new Point3[64];
            PointF[] pfa = new PointF[4];                        
            float zmin = 0;
            float zmax = 40;
            // 64 evenly spaced levels from zmin to zmax give 63 bands, each 40 / 63 high in Z and
            // coloured by its lower level.
            float dz = (zmax - zmin) / 63;
            x = 0;
            y = sizePic.Width / 10;
            width = sizePic.Width / 3;
            // The integer division runs first, so a 305-pixel-tall picture gives 30 * 9.5 = 285
            // pixels of bar.
            height = (int)(sizePic.Height / 10 * 9.5);
            for (int i = 0; i < 64; i++)            
                pta[i] = new Point3(x, y, zmin + i * dz, 1);
            for (int i = 0; i < 63; i++)
            {
                Color color;
                color = AddColor(cs, pta[i], zmin, zmax);
                SolidBrush BrFaixa = new SolidBrush(color);
                // Z maps linearly to screen y, with zmin at the bottom edge y + height and zmax at
                // the top edge y.
                float yt = y + height - (pta[i].Z - zmin) * height / (zmax - zmin);
                float ybot = y + height - (pta[i + 1].Z - zmin) * height / (zmax - zmin);
                pfa[0] = new PointF(x, ybot);
                pfa[1] = new PointF(x + width, ybot);
                pfa[2] = new PointF(x + width, yt);
                pfa[3] = new PointF(x, yt);
                g.FillPolygon(BrFaixa, pfa);
                BrFaixa.Dispose();
            }
            g.DrawRectangle(Pw1, x, y, width, height);
            float tickWidth = 0.1f * width;
            // Steps of (zmax - zmin) / 10 = 4 are exact in float, so the loop reaches 40 and draws
            // 11 ticks, each reaching in from both sides by a tenth of the bar width.
            for (float i = zmin; i <= zmax; i = i + (zmax - zmin) / 10)
            {
                float yTemp = y + height - (i - zmin) * height / (zmax - zmin);
                g.DrawLine(Pw1, x, yTemp, x + tickWidth, yTemp);
                g.DrawLine(Pw1, x + width, yTemp, x + width - tickWidth, yTemp);
                // Labels are drawn in the chart's tick colour.
                g.DrawString(Math.Round(i, 2).ToString(), cs.TickFont, Br1, new PointF(x + width + 5, yTemp - size.Height / 2), format1);
            }                        
            Pw1.Dispose();
            Br1.Dispose();
            format1.Dispose();
            g.Dispose();
            return picBar;
        }

        /// <summary>
        /// Maps Z linearly onto CMap rows 1..n: zmin gives 1, zmax gives n, and values outside are
        /// clamped. With n = 64 over 0 to 40, z = 20 gives (64*20 + 20) / 40 = 32.5, which
        /// Math.Round takes to the even 32, so row 31 is used. A null CMap throws here.
        /// </summary>
        private Color AddColor(ChartStyle cs, Point3 pt, float zmin, float zmax)
        {
            int n = CMap.GetLength(0) ;
            int index = (int)(Math.Round((double)((n * (pt.Z - zmin) + (zmax - pt.Z)) / (zmax - zmin))));
            if (index < 1) index = 1;
            if (index > n) index = n;
            Color c = Color.FromArgb(CMap[index - 1, 0], CMap[index - 1, 1], CMap[index - 1, 2], CMap[index - 1, 3]);
            return c;
        }

        /// <summary>
        /// Interpolates Z on an (n+1) by (n+1) lattice between the cell's unprojected corners. It
        /// keeps one copy for colour lookup and projects another to pixels, then fills each
        /// sub-quad in the colour of its (i, j) corner.
        /// </summary>
        private void Interp(Size sizePictureBox, Graphics g, ChartStyle cs, Matrix3 m, Point3[] pta, float zmin, float zmax, int flag)
        {
            SolidBrush Br1;
            PointF[] pfa = new PointF[4];            
            int n = NumberInterp;
            Point3[,] ptaa = new Point3[n + 1, n + 1];
            Point3[,] ptaTmp = new Point3[n + 1, n + 1];
            float x1 = pta[0].X;
            float y1 = pta[0].Y;
            float x2 = pta[2].X;
            float y2 = pta[2].Y;
            float dx = (x2 - x1) / n;
            float dy = (y2 - y1) / n;
            float z_11 = pta[0].Z;
            float z_12 = pta[3].Z;
            float z_21 = pta[2].Z;
            float z_22 = pta[1].Z;
            float x, y, z;
            Color color;
            for (int i = 0; i <= n; i++)
            {
                x = x1 + i * dx;
                for (int j = 0; j <= n; j++)
                {
                    y = y1 + j * dy;
                    // Bilinear form giving z_11 at (x1,y1), z_12 at (x2,y1), z_22 at (x1,y2) and
                    // z_21 at (x2,y2); e.g. corners 0, 10, 20 and 30 give 15 at the centre.
                    // Opposite corners must differ in both X and Y, since both differences are
                    // divisors.
                    z = (y2 - y) * ((x2 - x) * z_11 + (x - x1) * z_12) / (x2 - x1) / (y2 - y1) +
                        (y - y1) * ((x2 - x) * z_22 + (x - x1) * z_21) / (x2 - x1) / (y2 - y1);                                        
                    ptaa[i, j] = new Point3(x, y, z, 1);                    
                    ptaTmp[i, j] = new Point3(x, y, z, 1);
                    ptaTmp[i, j].Transform(m, sizePictureBox, cs);
                }
            }
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {                                            
                    color = AddColor(cs, ptaa[i, j], zmin, zmax);                    
                    Br1 = new SolidBrush(color);
                    pfa[0] = new PointF(ptaTmp[i, j].X, ptaTmp[i, j].Y);
                    pfa[1] = new PointF(ptaTmp[i + 1, j].X, ptaTmp[i + 1, j].Y);
                    pfa[2] = new PointF(ptaTmp[i + 1, j + 1].X, ptaTmp[i + 1, j + 1].Y);
                    pfa[3] = new PointF(ptaTmp[i, j + 1].X, ptaTmp[i, j + 1].Y);
                    g.FillPolygon(Br1, pfa);
                    Br1.Dispose();
                }
        }      
    }
}
