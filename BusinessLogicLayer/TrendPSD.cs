/*
 * Draws the PSD progression chart on the shared TrendGraph layout, with a 0 to 20 Y range that
 * grows downward. Every exam gets a blue dot and a trend point, with no missing-value check. The
 * trend line is followed by a slope label computed from a year-plus-month X and the raw PSD.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DataAccessLayer;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public class TrendPSD:TrendGraph
    {
      public TrendPSD(PictureBox pictureBox, List<ExameDataClass> exams, EvsaliaDictionary dictionary)
      :base(pictureBox,exams,"Progressão do PSD",dictionary)
      {          
          MaxY = 20;
          MinY = 0;

          // Pixels per PSD unit, so 20 units fill GraphSize.Height.
          LineSpacing = GraphSize.Height / (float)(MaxY - MinY);
      }
      protected override void DrawMarks()
      {
          // Shades PSD 2.5 through 20, the lower 17.5 units of the plot.
          graphics.FillRectangle(Brushes.LightGray, GraphLocation.X, GraphLocation.Y + LineSpacing * 2.5f,GraphSize.Width,  LineSpacing * 17.5f);
      }
      protected override void DrawYAxis()
      {
          SizeF sizeY = graphics.MeasureString("-00", FontY);

          graphics.DrawRectangle(Pens.Black, GraphLocation.X, GraphLocation.Y, GraphSize.Width, GraphSize.Height);
          for (int i = 0; i <= (int)((MaxY - MinY) / 5); i++)
          {
              // Label i*5 sits LineSpacing*i*5 below the header, giving 0 at the top and 20 at the
              // bottom.
              graphics.DrawString((i * 5).ToString(), FontY, Brushes.Black, new PointF(LeftSideWidth - sizeY.Width, LineSpacing * i * 5 - sizeY.Height /2 +HeaderHeight));
              Pen pen = new Pen(Color.DarkGray);
              pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
              // The inner dashed lines step by GraphSize.Height/(MaxY/5), four steps for 20 units;
              // the top and bottom edges are left to the border rectangle.
              if (i > 0 && i < (int)((MaxY - MinY) / 5))
                  graphics.DrawLine(pen, new PointF(GraphLocation.X, (GraphSize.Height / (int)(MaxY / 5) * i) + GraphLocation.Y), new PointF(GraphSize.Width + GraphLocation.X, (GraphSize.Height / (int)(MaxY / 5) * i) + GraphLocation.Y));
              graphics.DrawLine(Pens.Black, new PointF(GraphLocation.X - 2, (GraphSize.Height / (int)(MaxY / 5) * i) + HeaderHeight), new PointF(GraphLocation.X + 5, (GraphSize.Height / (int)(MaxY / 5) * i) + HeaderHeight));
              pen.Dispose();
          }
      }
      protected override void InsertData()
      {
          List<PointF> pointList = new List<PointF>();

          foreach (ExameDataClass exame in Exams)
          {
              float year = 0;
              float value = 0;
              value = (float)exame.PSD;
              year = exame.Data.Year;
              float month = exame.Data.Month;
              // Example: with exams from 2018 to 2021, 2018 lands in column 0 and 2021 at
              // 3*RowSpacing.
              float minYear = (float)Exams.Min(e => e.Data.Year);
              // A March exam adds RowSpacing/12*2, two twelfths of a year.
              float monthSpacing = RowSpacing/12*(month-1);

              // Example: PSD 4 lands 4*LineSpacing below the plot top.
              pointList.Add(new PointF((year - minYear) * RowSpacing + GraphLocation.X+monthSpacing, value * LineSpacing +GraphLocation.Y));
              graphics.FillEllipse(Brushes.Blue, new RectangleF((year - minYear) * RowSpacing +monthSpacing+ GraphLocation.X - 3, value * LineSpacing + GraphLocation.Y - 3, 6, 6));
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
              // X is the exam year plus the month offset used for plotting, so the slope matches
              // the drawn trend line.
              ponto.X = exame.Data.Year + (exame.Data.Month - 1) / 12f;
              ponto.Y = (float)exame.PSD;
              pointList.Add(ponto);
          }           

          TrendGraphFunctions tgf = new TrendGraphFunctions();
          float slope = tgf.CalculateSlope(pointList);
          // A NaN slope is printed as 0; the label is blue for zero or rising slopes and red for
          // falling ones.
          if (float.IsNaN(slope))
              slope = 0;
          Font trendLabel = new Font("Arial", (FooterHeight/10)<10? (FooterHeight/10)*1.5f: 14, FontStyle.Bold);
          graphics.DrawString(dictionary.getTranslation("Progressão:")+" " + slope.ToString() + "/"+dictionary.getTranslation("ano"), trendLabel, slope >= 0 ? Brushes.Blue : Brushes.Red, new PointF(5, graphImage.Height - graphics.MeasureString(dictionary.getTranslation("Progressão: 00:0/ano"), trendLabel).Height));
          trendLabel.Dispose();
      }
   }
}
