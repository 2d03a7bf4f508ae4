/*
 * Renders a greyscale map of the inherited MatrizInterpolada and a matching legend. DesenharMapa
 * paints each matrix cell as a rectangle scaled to TamanhoImagem, in one of ten greys 28 levels
 * apart chosen by the cell's Limiar band, then passes the bitmap to FinalizaDesenho before
 * returning it. DesenharLegenda stacks the same ten greys as swatches, black at the bottom, each
 * with its band label.
 */
using System.Drawing;

namespace BusinessLogicLayer
{
    public class MapaCinza : Mapa2d
    {
        public MapaCinza(Size tamanhoImagem, TExame dadosExame, System.Collections.Generic.List<string> limiares)
            : base(tamanhoImagem, dadosExame, limiares)
        {
            return;
        }

        public override Bitmap DesenharMapa()
        {
            var mapaimg = new Bitmap(TamanhoImagem.Width, TamanhoImagem.Height);
            Graphics graph = Graphics.FromImage(mapaimg);
             graph.Clear(Color.White);

            for (var y = 0; y < MatrizInterpolada.GetLength(1); y++)
             {
                for (var x = 0; x < MatrizInterpolada.GetLength(0); x++)
                 {
                     // Cells at or below -10, or at 51 and above, match no band and stay white.
                     Brush cell = Brushes.White;
                     // The bands are tested in rising order, so each test needs only an upper
                     // bound: a Limiar of 7 fails <=0 and <6, passes <11, and gets grey 56.
                     if (MatrizInterpolada[x, y].Limiar <= -10) cell = Brushes.White;
                     else if (MatrizInterpolada[x, y].Limiar <= 0) cell = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
                     else if (MatrizInterpolada[x, y].Limiar < 6) cell = new SolidBrush(Color.FromArgb(255, 28, 28, 28));
                     else if (MatrizInterpolada[x, y].Limiar < 11) cell = new SolidBrush(Color.FromArgb(255, 56, 56, 56));
                     else if (MatrizInterpolada[x, y].Limiar < 16) cell = new SolidBrush(Color.FromArgb(255, 84, 84, 84));
                     else if (MatrizInterpolada[x, y].Limiar < 21) cell = new SolidBrush(Color.FromArgb(255, 112, 112, 112));
                     else if (MatrizInterpolada[x, y].Limiar < 26) cell = new SolidBrush(Color.FromArgb(255, 140, 140, 140));
                     else if (MatrizInterpolada[x, y].Limiar < 31) cell = new SolidBrush(Color.FromArgb(255, 168, 168, 168));
                     else if (MatrizInterpolada[x, y].Limiar < 36) cell = new SolidBrush(Color.FromArgb(255, 196, 196, 196));
                     else if (MatrizInterpolada[x, y].Limiar < 41) cell = new SolidBrush(Color.FromArgb(255, 224, 224, 224));
                     else if (MatrizInterpolada[x, y].Limiar < 51) cell = new SolidBrush(Color.FromArgb(255, 252, 252, 252));

                     // The cell origin is x*Width/columns in integer arithmetic, and each
                     // rectangle is one pixel wider and taller than the truncated share so that
                     // neighbours overlap instead of leaving gaps. With Width 300 and 7 columns,
                     // cell 1 starts at 42 and is 43 wide, reaching 84, and cell 2 starts at 85.
                     graph.FillRectangle(cell, new Rectangle(
                                         new Point(x * TamanhoImagem.Width / MatrizInterpolada.GetLength(0),
                                                 y * TamanhoImagem.Height / MatrizInterpolada.GetLength(1)),
                                         new Size( TamanhoImagem.Width / MatrizInterpolada.GetLength(0) + 1,
                                                 TamanhoImagem.Height / MatrizInterpolada.GetLength(1) + 1)));
                     // Brushes.White is a shared system brush and must not be disposed, so only
                     // brushes created in this iteration are released, found by reference
                     // comparison.
                     if (cell != Brushes.White) cell.Dispose();
                 }
             }

             // mapaimg is passed by ref, so the call may swap in another bitmap, and the method
             // returns whatever mapaimg holds afterwards.
             FinalizaDesenho(ref mapaimg);

             graph.Dispose();

             return mapaimg;
        }

        public override Bitmap DesenharLegenda(Size tamanhoLegenda)
        {
            Bitmap imgLegenda = new Bitmap(tamanhoLegenda.Width, tamanhoLegenda.Height);
            Graphics graphLegenda = Graphics.FromImage(imgLegenda);
            int width = tamanhoLegenda.Width / 2;
            // Dividing Height-1 keeps the lowest swatch's bottom outline, at 10*linespacing,
            // inside the bitmap: Height 201 gives 20, so the rows sit at 0 to 180 and the last
            // edge falls at 200.
            int linespacing = (tamanhoLegenda.Height - 1) / 10;
            graphLegenda.Clear(Color.WhiteSmoke);

            for (var i = 0; i < 10; i++)
            {
                    // Grey i*28 runs from 0 to 252, the same levels as the map bands, and row 9-i
                    // puts i=0 (black) at the bottom and 252 at the top.
                    using (SolidBrush pincel = new SolidBrush(Color.FromArgb(i * 28, i * 28, i * 28)))
                        graphLegenda.FillRectangle(pincel, new Rectangle(
                             new Point(0, (9 - i) * linespacing),
                             new Size(width, linespacing)));

                    graphLegenda.DrawRectangle(Pens.Black, new Rectangle(
                             new Point(0, (9 - i) * linespacing),
                             new Size(width, linespacing)));
            }

            Font fonte = new Font("Arial", tamanhoLegenda.Width / 9);
            graphLegenda.DrawString("   0   ", fonte, Brushes.Black, new PointF(width + 2, linespacing * 9 + linespacing / 3));
            graphLegenda.DrawString(" 1 -  5", fonte, Brushes.Black, new PointF(width + 2, linespacing * 8 + linespacing / 3));
            graphLegenda.DrawString(" 6 - 10", fonte, Brushes.Black, new PointF(width + 2, linespacing * 7 + linespacing / 3));
            graphLegenda.DrawString("11 - 15", fonte, Brushes.Black, new PointF(width + 2, linespacing * 6 + linespacing / 3));
            graphLegenda.DrawString("16 - 20", fonte, Brushes.Black, new PointF(width + 2, linespacing * 5 + linespacing / 3));
            graphLegenda.DrawString("21 - 25", fonte, Brushes.Black, new PointF(width + 2, linespacing * 4 + linespacing / 3));
            graphLegenda.DrawString("26 - 30", fonte, Brushes.Black, new PointF(width + 2, linespacing * 3 + linespacing / 3));
            graphLegenda.DrawString("31 - 35", fonte, Brushes.Black, new PointF(width + 2, linespacing * 2 + linespacing / 3));
            graphLegenda.DrawString("36 - 40", fonte, Brushes.Black, new PointF(width + 2, linespacing + linespacing / 3));
            graphLegenda.DrawString("41 - 50", fonte, Brushes.Black, new PointF(width + 2, linespacing / 3));

            fonte.Dispose();
            graphLegenda.Dispose();

            return imgLegenda;
        }
    }
}
