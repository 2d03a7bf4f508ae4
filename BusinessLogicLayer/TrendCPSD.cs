/*
 * Draws the CPSD progression chart on the shared TrendGraph layout, with a 0 to 20 Y range that
 * grows downward. InsertData plots the exams whose CPSD is not -1, then draws the trend line and
 * slope label, or an insufficient-data message when none qualify. X is the number of years since
 * the earliest exam plus a month fraction of RowSpacing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DataAccessLayer;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public class TrendCPSD:TrendGraph
    {
        public TrendCPSD(PictureBox pictureBox, List<ExameDataClass> exams, EvsaliaDictionary dictionary)
            :base(pictureBox, exams, "Progressão do  CPSD",dictionary)
        {
            MaxY = 20;
            MinY = 0;

            // Pixels per CPSD unit; for example, a 400-pixel plot height gives 400/20 = 20.
            LineSpacing = GraphSize.Height / (float)(MaxY - MinY);
        }
        protected override void DrawMarks()
        {
            // Shades the area from 2.5 to 20 units below the top, which covers CPSD values of 2.5
            // and above, since Y grows downward.
            graphics.FillRectangle(Brushes.LightGray, GraphLocation.X, GraphLocation.Y + LineSpacing * 2.5f , GraphSize.Width, LineSpacing*17.5f);           
        }
        protected override void InsertData()
        {
            List<PointF> pointList = new List<PointF>();

            foreach (ExameDataClass exame in Exams)
            {
                // InsertData skips only -1, while DrawLabelSlope keeps values of 0 and above.
                if (exame.CPSD != -1)
                {
                    float year = 0;
                    float value = 0;
                    value = (float)exame.CPSD;
                    year = exame.Data.Year;
                    float month = exame.Data.Month;
                    // minYear is taken over every exam, including the ones skipped here, so the
                    // first year column belongs to the earliest exam overall.
                    float minYear = (float)Exams.Min(e => e.Data.Year);
                    // Example: with RowSpacing 120, a July exam sits 120/12*6 = 60 pixels right of
                    // the start of its year.
                    float monthSpacing = RowSpacing / 12 * (month - 1);

                    pointList.Add(new PointF((year - minYear) * RowSpacing + GraphLocation.X + monthSpacing, value * LineSpacing + GraphLocation.Y));
                    graphics.FillEllipse(Brushes.Blue, new RectangleF((year - minYear) * RowSpacing + monthSpacing + GraphLocation.X - 3, value * LineSpacing + GraphLocation.Y - 3, 6, 6));
                }
            }

            if (pointList.Count > 0)
            {
                DrawTrendLine(pointList);
                DrawLabelSlope();
            }
            else
                DrawError();
        }
        private void DrawError()
        {
            // The font size is 1.5 times a tenth of FooterHeight while that tenth is under 10, and
            // 14 otherwise; for example, FooterHeight 60 gives 9.
            Font trendLabel = new Font("Arial", (FooterHeight/10)<10? (FooterHeight/10)*1.5f: 14, FontStyle.Bold);
            // The Y position is measured with the sample progression string, so this message sits
            // on the same line as the slope label.
            graphics.DrawString(dictionary.getTranslation("Dados insuficientes para calcular."), trendLabel, Brushes.Red, new PointF(5, graphImage.Height - graphics.MeasureString(dictionary.getTranslation("Progressão: 00:0/ano"), trendLabel).Height));
            trendLabel.Dispose();
        }
        protected override void DrawYAxis()
        {
            SizeF sizeY = graphics.MeasureString("-00", FontY);

            graphics.DrawRectangle(Pens.Black, GraphLocation.X, GraphLocation.Y, GraphSize.Width, GraphSize.Height);
            for (int i = 0; i <= (int)((MaxY - MinY) / 5); i++)
            {
                // The labels run 0, 5, 10, 15, 20 from the top down, matching the downward Y used
                // for the data.
                graphics.DrawString((i * 5).ToString(), FontY, Brushes.Black, new PointF(LeftSideWidth - sizeY.Width, LineSpacing * i * 5 - sizeY.Height / 2+HeaderHeight));
                Pen pen = new Pen(Color.DarkGray);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                if (i > 0 && i < (int)((MaxY - MinY) / 5))
                    graphics.DrawLine(pen, new PointF(GraphLocation.X, (GraphSize.Height / (int)(MaxY / 5) * i) + GraphLocation.Y), new PointF(GraphSize.Width + GraphLocation.X, (GraphSize.Height / (int)(MaxY / 5) * i) + GraphLocation.Y));
                graphics.DrawLine(Pens.Black, new PointF(GraphLocation.X - 2, (GraphSize.Height / (int)(MaxY / 5) * i) + HeaderHeight), new PointF(GraphLocation.X + 5, (GraphSize.Height / (int)(MaxY / 5) * i) + HeaderHeight));
                pen.Dispose();
            }
        }
        protected override void DrawLabelSlope()
        {
            List<PointF> pointList = new List<PointF>();

            foreach (ExameDataClass exame in Exams)
            {
                // X is the exam year plus the month offset used for the plotted points.
                if (exame.CPSD >= 0)
                {
                    PointF ponto = new PointF();
                    // Example: an exam in April 2020 gives X = 2020.25, so the slope comes out in
                    // CPSD units per year.
                    ponto.X = exame.Data.Year + (exame.Data.Month - 1) / 12f;
                    ponto.Y = (float)exame.CPSD;
                    pointList.Add(ponto);
                }
            }

            TrendGraphFunctions tgf = new TrendGraphFunctions();
            float slope = tgf.CalculateSlope(pointList);
            if (float.IsNaN(slope))
                slope = 0;
            Font trendLabel = new Font("Arial", (FooterHeight / 10) < 10 ? (FooterHeight / 10) * 1.5f : 14, FontStyle.Bold);
            graphics.DrawString(dictionary.getTranslation("Progressão:") + " " + slope.ToString() + "/" + dictionary.getTranslation("ano"), trendLabel, slope >= 0 ? Brushes.Blue : Brushes.Red, new PointF(5, graphImage.Height - graphics.MeasureString(dictionary.getTranslation("Progressão: 00:0/ano"), trendLabel).Height));
            trendLabel.Dispose();
        }
    }
}
