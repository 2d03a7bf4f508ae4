/*
 * Draws the MD progression chart on the shared TrendGraph layout over a 30-unit Y span. Each
 * exam's MD is negated and shifted five units down, so MD 0 sits five units below the top. Every
 * exam gets a dot and a trend point, with no missing-value check. The slope label uses the raw MD,
 * so its sign and color follow MD itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DataAccessLayer;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public class TrendMD:TrendGraph
    {       
        public TrendMD(PictureBox pictureBox,List<ExameDataClass> exams, EvsaliaDictionary dictionary)
            :base(pictureBox,exams,"Progressão do MD", dictionary)
        {
            MaxY =30;
            MinY = 0;
            // Pixels per MD unit; the 30-unit span divides into six bands of 5 units.
            LineSpacing = GraphSize.Height / (float)(MaxY - MinY);
        }
        protected override void DrawMarks()
        {
            // Gray covers 7 to 20 units from the top and steel blue covers 20 to 30, which after
            // the five-unit shift is MD -2 to -15 and MD -15 to -25.
            graphics.FillRectangle(Brushes.LightGray, GraphLocation.X, GraphLocation.Y + LineSpacing * 7, GraphSize.Width, LineSpacing*13);
            graphics.FillRectangle(Brushes.LightSteelBlue, GraphLocation.X, GraphLocation.Y + LineSpacing * 20, GraphSize.Width, LineSpacing * 10);
        }
        protected override void DrawYAxis()
        {
            SizeF sizeY = graphics.MeasureString("-00", FontY);
            graphics.DrawRectangle(Pens.Black, GraphLocation.X, GraphLocation.Y, GraphSize.Width, GraphSize.Height);
            for (int i = 0; i <= (int)((MaxY - MinY) / 5); i++)
            {
                // The labels run 5, 0, -5 down to -25; the step GraphSize.Height/6 equals
                // 5*LineSpacing for this 30-unit span.
                graphics.DrawString((i * -5 + 5).ToString(), FontY, Brushes.Black, new PointF(LeftSideWidth - sizeY.Width, (GraphSize.Height / 6f) * i - sizeY.Height / 2+HeaderHeight));
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.DarkGray);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                if (i > 0 && i < (int)((MaxY - MinY) / 5))
                    graphics.DrawLine(pen, new PointF(GraphLocation.X, (GraphSize.Height / (int)(MaxY / 5) * i) + GraphLocation.Y), new PointF(GraphSize.Width + GraphLocation.X, (GraphSize.Height / (int)(MaxY / 5) * i) + GraphLocation.Y));
                graphics.DrawLine(Pens.Black, new PointF(GraphLocation.X-2, (GraphSize.Height / (int)(MaxY / 5) * i) + HeaderHeight), new PointF(GraphLocation.X + 5, (GraphSize.Height / (int)(MaxY / 5) * i) + HeaderHeight));
                pen.Dispose();
            }
            // The purple line at four sixths of the height, 20 units down, marks MD -15, the
            // boundary between the two shaded bands.
            graphics.DrawLine(Pens.Purple, new PointF(GraphLocation.X - 2, GraphSize.Height /6f*4 + GraphLocation.Y), new PointF(GraphSize.Width + GraphLocation.X, GraphSize.Height /6f*4 + GraphLocation.Y));

        }
        protected override void InsertData()
        {
            List<PointF> pointList = new List<PointF>();

            foreach (ExameDataClass exame in Exams)
            {
                float year = 0;
                float value = 0;
                value = (float)exame.MD*-1;
                year = exame.Data.Year;
                float month = exame.Data.Month;
                float minYear = (float)Exams.Min(e=>e.Data.Year);
                float monthSpacing = RowSpacing / 12 * (month - 1);

                // Example: MD -3 becomes 3, and adding the 5-unit shift places it 8 units down,
                // which reads -3 on the axis.
                pointList.Add(new PointF((year - minYear) * RowSpacing + GraphLocation.X + monthSpacing, value * LineSpacing + 5 * LineSpacing + GraphLocation.Y));
                graphics.FillEllipse(Brushes.Blue, new RectangleF((year - minYear) * RowSpacing + monthSpacing + GraphLocation.X - 3, value * LineSpacing + 5 * LineSpacing + GraphLocation.Y - 3, 6, 6));
            }
            DrawTrendLine(pointList);
            DrawLabelSlope();

        }
        protected override void DrawLabelSlope()
        {
            List<PointF> pointList = new List<PointF>();

            foreach (ExameDataClass exame in Exams)
            {
                PointF ponto = new PointF();
                // The month offset used for plotting is added, so the slope matches the drawn line.
                ponto.X = exame.Data.Year + (exame.Data.Month - 1) / 12f;
                // Raw MD is used here, not the negated plot value, so a falling MD gives a
                // negative slope and a red label.
                ponto.Y = (float)exame.MD;
                pointList.Add(ponto);
            }

            TrendGraphFunctions tgf = new TrendGraphFunctions();
            float slope = tgf.CalculateSlope(pointList);
            // A NaN slope is printed as 0, in blue.
            if (float.IsNaN(slope))
                slope = 0;
            Font trendLabel = new Font("Arial", (FooterHeight / 10) < 10 ? (FooterHeight / 10) * 1.5f : 14, FontStyle.Bold);
            graphics.DrawString(dictionary.getTranslation("Progressão:") + " " + slope.ToString() + "/" + dictionary.getTranslation("ano"), trendLabel, slope >= 0 ? Brushes.Blue : Brushes.Red, new PointF(5, graphImage.Height - graphics.MeasureString(dictionary.getTranslation("Progressão: 00:0/ano"), trendLabel).Height));
            trendLabel.Dispose();
        }

    }
}
