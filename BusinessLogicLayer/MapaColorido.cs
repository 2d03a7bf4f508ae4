/*
 * Paints the interpolated threshold matrix inherited from Mapa2d as coloured cells, one colour per
 * decibel band, and draws a matching legend bitmap. DesenharMapa walks MatrizInterpolada, picks a
 * brush from each cell's Limiar, fills a rectangle scaled to TamanhoImagem, then passes the bitmap
 * by reference to FinalizaDesenho before returning it. DesenharLegenda works on its own from the
 * requested legend size and repeats the map's ten colour literals in reverse band order, so a
 * colour change has to be made in both methods.
 */
using System.Drawing;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Colour threshold map: the same decibel bands as the grey map, running from dark blue at the
    /// low end to red at the high end.
    /// </summary>
    public class MapaColorido : Mapa2d
    {
        /// <summary>
        /// All arguments go straight to the Mapa2d constructor; this class adds no fields of its
        /// own.
        /// </summary>
        public MapaColorido(Size tamanhoImagem, TExame dadosExame, System.Collections.Generic.List<string> limiares)
            : base(tamanhoImagem, dadosExame, limiares)
        {
            return;
        }

        public override Bitmap DesenharMapa()
        {
            // The bitmap takes its size from TamanhoImagem, the same size the cell rectangles
            // below are scaled to, so the cells cover the whole image.
            var mapaimg = new Bitmap(TamanhoImagem.Width, TamanhoImagem.Height);
            Graphics graph = Graphics.FromImage(mapaimg);
            // The white background matches the default brush, so cells of 51 and above look the
            // same as unpainted area.
            graph.Clear(Color.White);

            // Rows come from the second index and columns from the first. Each cell reaches one
            // pixel into its right and lower neighbours, and cells drawn later paint over that
            // overlap.
            for (var y = 0; y < MatrizInterpolada.GetLength(1); y++)
            {
                for (var x = 0; x < MatrizInterpolada.GetLength(0); x++)
                {
                    // White is kept when no band matches, which happens only for values of 51 and
                    // above.
                    Brush cell = Brushes.White;
                    // Values at or below -90 are painted black. Values from -89 to 0 share the
                    // dark-blue lowest band, and values of 51 and above stay white.
                    if (MatrizInterpolada[x, y].Limiar <= -90)          cell = Brushes.Black;
                    else if (MatrizInterpolada[x, y].Limiar <= 0)       cell = new SolidBrush(Color.FromArgb(0xff, 0x00, 0x00, 0x9b));
                    else if (MatrizInterpolada[x, y].Limiar < 6)        cell = new SolidBrush(Color.FromArgb(0xff, 0x00, 0x55, 0xcc));
                    else if (MatrizInterpolada[x, y].Limiar < 11)       cell = new SolidBrush(Color.FromArgb(0xff, 0x00, 0x85, 0xcc));
                    else if (MatrizInterpolada[x, y].Limiar < 16)       cell = new SolidBrush(Color.FromArgb(0xff, 0x00, 0x94, 0xa6));
                    else if (MatrizInterpolada[x, y].Limiar < 21)       cell = new SolidBrush(Color.FromArgb(0xff, 0x00, 0x92, 0x68));
                    else if (MatrizInterpolada[x, y].Limiar < 26)       cell = new SolidBrush(Color.FromArgb(0xff, 0x00, 0xa2, 0x58));
                    else if (MatrizInterpolada[x, y].Limiar < 31)       cell = new SolidBrush(Color.FromArgb(0xff, 0x96, 0xca, 0x1c));                    
                    else if (MatrizInterpolada[x, y].Limiar < 36)       cell = new SolidBrush(Color.FromArgb(0xff, 0xfc, 0xdb, 0x00));
                    else if (MatrizInterpolada[x, y].Limiar < 41)       cell = new SolidBrush(Color.FromArgb(0xff, 0xe9, 0x81, 0x1a));
                    else if (MatrizInterpolada[x, y].Limiar < 51)       cell = new SolidBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));

                     // Cell width is taken from the image width over the column count and cell
                     // height from the image height over the row count.
                     graph.FillRectangle(cell, new Rectangle(
                                         new Point(x * TamanhoImagem.Width / MatrizInterpolada.GetLength(0),
                                                 y * TamanhoImagem.Height / MatrizInterpolada.GetLength(1)),
                                         new Size(TamanhoImagem.Width / MatrizInterpolada.GetLength(0) + 1,
                                                 TamanhoImagem.Height / MatrizInterpolada.GetLength(1) + 1)));
                     // Only brushes built for this cell are disposed. The shared Brushes.White and
                     // Brushes.Black are reused by later cells, so they are left alone.
                     if (cell != Brushes.White && cell != Brushes.Black) cell.Dispose();
                }
            }

            // FinalizaDesenho receives the variable by ref, so the method returns whatever bitmap
            // that call leaves in mapaimg.
            FinalizaDesenho(ref mapaimg);

            graph.Dispose();

            return mapaimg;
        }

        /// <summary>
        /// Legend swatches are listed from the top down, starting with the highest band (41 - 50)
        /// at y = 0 and ending with the lowest band (0) in the ninth row.
        /// </summary>
        public override Bitmap DesenharLegenda(Size tamanhoLegenda)
        {
            Bitmap imgLegenda = new Bitmap(tamanhoLegenda.Width, tamanhoLegenda.Height);
            Graphics graphLegenda = Graphics.FromImage(imgLegenda);
            // The left half holds the swatches and the right half holds the text labels.
            int width = tamanhoLegenda.Width / 2;
            // The last pixel is left out of the spacing so the bottom swatch stays inside the
            // image.
            int linespacing = (tamanhoLegenda.Height - 1) / 10;
            // WhiteSmoke stays visible in the label column and in the pixels below the last
            // swatch. Example: a height of 201 gives rows covering 0 to 199, which leaves pixel
            // 200 uncovered.
            graphLegenda.Clear(Color.WhiteSmoke);

            // Swatches go down in reverse band order, with row k starting at k*linespacing. With a
            // spacing of 20 the rows start at 0, 20, up to 180. Red here is the map's 41 - 50
            // band.
            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00)), new Rectangle(
                new Point(0, 0),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0xe9, 0x81, 0x1a)), new Rectangle(
                new Point(0,                 linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0xfc, 0xdb, 0x00)), new Rectangle(
                new Point(0, 2 * linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x96, 0xca, 0x1c)), new Rectangle(
                new Point(0, 3 * linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x00, 0xa2, 0x58)), new Rectangle(
                new Point(0, 4 * linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x00, 0x92, 0x68)), new Rectangle(
                new Point(0, 5 * linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x00, 0x94, 0xa6)), new Rectangle(
                new Point(0, 6 * linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x00, 0x85, 0xcc)), new Rectangle(
                new Point(0, 7 * linespacing),
                new Size(width, linespacing)));

            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x00, 0x55, 0xcc)), new Rectangle(
                new Point(0, 8 * linespacing),
                new Size(width, linespacing)));

            // The bottom swatch is the map's band for values at or below 0. The map's black for
            // values at or below -90 has no legend row.
            graphLegenda.FillRectangle(new SolidBrush(Color.FromArgb(0xff, 0x00, 0x00, 0x9b)), new Rectangle(
                new Point(0, 9 * linespacing),
                new Size(width, linespacing)));

            // Each label row matches the swatch drawn at the same multiple of linespacing above.
            Font fonte = new Font("Arial", tamanhoLegenda.Width / 9);
            // Text starts a third of a row below the swatch top using integer division, so a
            // spacing of 20 gives an offset of 6 px. The font size is width/9 in integers, so a
            // width of 90 gives 10.
            graphLegenda.DrawString("   0   ", fonte, Brushes.Black, new PointF(width + 2, linespacing * 9 + linespacing / 3));
            graphLegenda.DrawString(" 1 -  5", fonte, Brushes.Black, new PointF(width + 2, linespacing * 8 + linespacing / 3));
            graphLegenda.DrawString(" 6 - 10", fonte, Brushes.Black, new PointF(width + 2, linespacing * 7 + linespacing / 3));
            graphLegenda.DrawString("11 - 15", fonte, Brushes.Black, new PointF(width + 2, linespacing * 6 + linespacing / 3));
            graphLegenda.DrawString("16 - 20", fonte, Brushes.Black, new PointF(width + 2, linespacing * 5 + linespacing / 3));
            graphLegenda.DrawString("21 - 25", fonte, Brushes.Black, new PointF(width + 2, linespacing * 4 + linespacing / 3));
            graphLegenda.DrawString("26 - 30", fonte, Brushes.Black, new PointF(width + 2, linespacing * 3 + linespacing / 3));
            graphLegenda.DrawString("31 - 35", fonte, Brushes.Black, new PointF(width + 2, linespacing * 2 + linespacing / 3));
            graphLegenda.DrawString("36 - 40", fonte, Brushes.Black, new PointF(width + 2, linespacing  + linespacing / 3));
            // The 41 - 50 label sits in row 0, next to the red swatch drawn first.
            graphLegenda.DrawString("41 - 50", fonte, Brushes.Black, new PointF(width + 2, linespacing / 3));

            // The font and the Graphics are released here, but the bitmap is returned to the
            // caller, who then owns it.
            fonte.Dispose();
            graphLegenda.Dispose();

            return imgLegenda;
        }
    }
}
