/*
 * Abstract base that draws exam values against calendar years into a bitmap the size of a
 * PictureBox. The constructor sorts the exams by date, fixes the margins, and derives the plot
 * area, the year range, the column width per year and the axis fonts. AddGraph opens a Graphics on
 * the bitmap, runs the subclass and shared drawing steps in a fixed order, then disposes it. The
 * protected graphics field exists only during AddGraph, so every drawing helper, DrawTrendLine
 * included, works only while that call runs.
 */
using DataAccessLayer;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BusinessLogicLayer
{
    public abstract class TrendGraph
    {
        #region PROPERTIES
        public List<ExameDataClass> Exams { get; set; }
        public SizeF GraphSize { get; set; }
        protected PointF GraphLocation { get; set; }
        protected Graphics graphics;
        protected Image graphImage;
        protected float HeaderHeight { get; set; }
        protected float LeftSideWidth { get; set; }
        protected float RightSideWidth { get; set; }
        protected float FooterHeight { get; set; }
        protected float LineSpacing { get; set; }
        protected float RowSpacing { get; set; }
        protected float MaxX { get; set; }
        protected float MinX { get; set; }
        protected float MaxY { get; set; }
        protected float MinY { get; set; }
        protected Font FontX { get; set; }
        protected Font FontY { get; set; }
        protected string TitleGraph { get; set; }

        protected EvsaliaDictionary dictionary;
        #endregion
        #region CONSTRUCTOR & DESTRUCTOR

        public TrendGraph(PictureBox pictureBox, List<ExameDataClass> exams, string titleGraph, EvsaliaDictionary dictionary)
        {
            this.dictionary = dictionary;
            
                // The Max and Min calls below throw InvalidOperationException on an empty list, so
                // at least one exam is required.
                Exams = exams.OrderBy(ex => ex.Data).ToList();
            
            graphImage = new Bitmap(pictureBox.Width, pictureBox.Height);
            HeaderHeight = 30;
            LeftSideWidth = 40;
            RightSideWidth = 20;
            FooterHeight = 60;
            
            // A 460x300 PictureBox gives a 400x210 plot area at (40, 30).
            GraphSize = new SizeF(pictureBox.Width - RightSideWidth - LeftSideWidth, pictureBox.Height - FooterHeight - HeaderHeight);
            GraphLocation = new PointF(LeftSideWidth, HeaderHeight);
            
                // MaxX is one past the last year, so the range is half-open and MaxX-MinX is never
                // zero: years 2015 to 2018 give four columns, and a plot 400 wide then gets a
                // RowSpacing of 100.
                MaxX = Exams.Max(x => x.Data.Year) + 1;
                MinX = Exams.Min(x => x.Data.Year);
            
            RowSpacing = GraphSize.Width / (MaxX - MinX);
            FontY = new Font("Arial", GraphSize.Width / 35);
            // FontX is 11 once RowSpacing/8 exceeds 11, and RowSpacing/6 otherwise: a spacing of
            // 100 gives 11, and a spacing of 60 gives 10.
            FontX = new Font("Arial", (RowSpacing / 8 > 11) ? 11 : RowSpacing / 6);
            TitleGraph = dictionary.getTranslation(titleGraph);
        }

        #endregion
        #region PUBLIC METHODS

        public Image AddGraph()
        {
            graphics = Graphics.FromImage(graphImage);
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.Clear(Color.White);

            // Later steps paint over earlier ones, so the marks and axes go first, the data on top
            // of them, and the labels and legend last.
            DrawMarks();
            DrawYAxis();
            DrawXAxis();
            InsertData();
            DrawLabels();
            DrawLegends();
            graphics.Dispose();

            return graphImage;
        }

        #endregion
        #region PRIVATE METHODS
        private void DrawLabels()
        {
                // The caption is centred under the plot and pushed down by the height of "9999" in
                // FontX so that it clears the year labels.
                Font fontYear = new Font("Arial", FooterHeight/4);
                SizeF sizeAno = graphics.MeasureString(dictionary.getTranslation("ano"), fontYear);
                graphics.DrawString(dictionary.getTranslation("ano"),
                                    fontYear,
                                    Brushes.Black,
                                    new PointF((GraphSize.Width / 2) - (sizeAno.Width / 2) + GraphLocation.X, GraphLocation.Y + GraphSize.Height + graphics.MeasureString("9999", FontX).Height));

                Font fontVertical = new Font("Arial", LeftSideWidth/4);
                SizeF sizeDB = graphics.MeasureString(dictionary.getTranslation("decibéis"), fontVertical);
                // The vertical caption sits 20 pixels left of the widest Y label, measured as
                // "-00", and is centred with its measured width, because DirectionVertical text
                // runs along Y.
                graphics.DrawString(dictionary.getTranslation("decibéis"),
                                    fontVertical,
                                    Brushes.Black,
                                    new PointF((GraphLocation.X - (graphics.MeasureString("-00", FontY)).Width - 20), (GraphSize.Height / 2) + GraphLocation.Y - (sizeDB).Width / 2),
                                    new StringFormat(StringFormatFlags.DirectionVertical));

                Font fontTitle = new Font("Arial", HeaderHeight/3, FontStyle.Bold);
                graphics.DrawString(dictionary.getTranslation(TitleGraph),
                                    fontTitle,
                                    Brushes.Blue,
                                    new PointF((GraphSize.Width / 2) - (graphics.MeasureString(TitleGraph, fontTitle)).Width / 2 + GraphLocation.X, GraphLocation.Y - (HeaderHeight/3*2)));
                fontYear.Dispose();
                fontVertical.Dispose();
                fontTitle.Dispose();

        }

        private void DrawXAxis()
        {
            float counter = 0;
            SizeF sizeChar = graphics.MeasureString("9999", FontX);
            Pen linhasTracejadas = new Pen(Color.DarkGray);
            linhasTracejadas.DashStyle = DashStyle.Dash;
            // There is one pass per year up to but excluding MaxX, with counter as the zero-based
            // column, so the last column's right edge gets no tick or separator.
            for (float i = MinX; i < MaxX; i++)
            {
                // The year is centred between counter*RowSpacing and (counter+1)*RowSpacing, less
                // half the width of "9999": with a RowSpacing of 100, the second year centres at x
                // 190.
                graphics.DrawString(i.ToString(),
                                    FontX,
                                    Brushes.Black,
                                    new PointF((((RowSpacing * counter + RowSpacing * (counter + 1)) / 2) + GraphLocation.X) - sizeChar.Width / 2, GraphSize.Height + GraphLocation.Y + 5));
                if(counter > 0)
                graphics.DrawLine(linhasTracejadas,
                                  new PointF(RowSpacing * counter + GraphLocation.X,
                                             GraphSize.Height + GraphLocation.Y),
                                  new PointF(RowSpacing * counter + GraphLocation.X,
                                             GraphLocation.Y));

                graphics.DrawLine(Pens.Black,
                                  new PointF(RowSpacing * counter + GraphLocation.X,
                                             GraphSize.Height + GraphLocation.Y + 2),
                                  new PointF(RowSpacing * counter + GraphLocation.X,
                                             GraphSize.Height + GraphLocation.Y - 2));
                counter++;
            }
            linhasTracejadas.Dispose();
        }

        protected void DrawTrendLine(List<PointF> points)
        {
            TrendGraphFunctions tgf = new TrendGraphFunctions();
            // The result is read as y = OLSLine[0] + OLSLine[1]*x with no scaling, so the fit uses
            // the same coordinates the line is drawn in.
            float[] OLSLine = tgf.CalculateOLS(points);
            // The line spans only from the first point's X to the last point's X, so callers pass
            // a non-empty list ordered by X.
            PointF p0 = new PointF(points[0].X, OLSLine[0] + OLSLine[1] * points[0].X);
            PointF p1 = new PointF(points.Last().X, OLSLine[0] + OLSLine[1] * points.Last().X);
            graphics.DrawLine(Pens.Red, p0, p1);

        }
        protected void DrawLegends()
        {
            // A FooterHeight/10 below 10 is scaled by 1.5, and 11 is used otherwise: the 60-pixel
            // footer gives 9-point text.
            Font localfont = new Font("Arial", (FooterHeight / 10 < 10 ? (FooterHeight / 10) * 1.5f : 11));
            PointF pointPOS = new PointF();

            // This entry hugs the bottom-right corner: the text is drawn 10 pixels left of this X,
            // and a 7x7 blue dot sits 20 pixels left of it.
            pointPOS.X = graphImage.Width - graphics.MeasureString(dictionary.getTranslation("Índice"), localfont).Width + 7;
            pointPOS.Y = graphImage.Height - graphics.MeasureString(dictionary.getTranslation("Índice"), localfont).Height - 5;
            graphics.FillEllipse(Brushes.Blue, new RectangleF(new PointF(pointPOS.X - 20, pointPOS.Y + 3.5f),
                                                              new SizeF(7, 7)));
            graphics.DrawString(dictionary.getTranslation("Índice"), localfont, Brushes.Black, pointPOS.X - 10, pointPOS.Y);

            PointF pointTrendPOS = new PointF();
            // The trend entry sits left of both label widths plus 20, and its text and red sample
            // use pointPOS.Y, so both entries share one row.
            pointTrendPOS.X = graphImage.Width - graphics.MeasureString(dictionary.getTranslation("Tendencia"), localfont).Width - graphics.MeasureString(dictionary.getTranslation("Índice"), localfont).Width - 20;
            pointTrendPOS.Y = graphImage.Height - graphics.MeasureString(dictionary.getTranslation("Tendencia"), localfont).Height - graphics.MeasureString(dictionary.getTranslation("Índice"), localfont).Height - 5;
            graphics.DrawString(dictionary.getTranslation("Tendencia"), localfont, Brushes.Black, pointTrendPOS.X + 5, pointPOS.Y);
            graphics.DrawLine(new Pen(Brushes.Red, 2),
                              new PointF(pointTrendPOS.X - 10, pointPOS.Y + graphics.MeasureString(dictionary.getTranslation("Tendencia"), localfont).Height / 2),
                              new PointF(pointTrendPOS.X, pointPOS.Y + graphics.MeasureString(dictionary.getTranslation("Tendencia"), localfont).Height / 2));
            localfont.Dispose();


        }
        #endregion
        #region ABSTRACT METHODS
        /// <summary>
        /// These are the subclass hooks; AddGraph calls DrawMarks, DrawYAxis and InsertData in that
        /// order around the base steps.
        /// </summary>
        protected abstract void DrawMarks();
        protected abstract void InsertData();
        protected abstract void DrawYAxis();
        protected abstract void DrawLabelSlope();
        #endregion


    }
}
