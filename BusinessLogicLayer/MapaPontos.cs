/*
 * Paints the interpolated threshold matrix inherited from Mapa2d with tiled bitmap textures, one
 * texture per decibel band, and draws a matching legend. DesenharMapa loads ten texture brushes
 * once, fills each cell's rectangle with the brush chosen by its Limiar, disposes the brushes, and
 * hands the bitmap to FinalizaDesenho by reference. DesenharLegenda reloads the same ten files
 * from disk for its swatches, so both methods depend on those files being reachable from the
 * working directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BusinessLogicLayer
{
    /// <summary>
    /// Textured threshold map: each band is filled with a tiled bitmap loaded from
    /// Imagens\Bitmaps\1.bmp to 10.bmp.
    /// </summary>
    public class MapaPontos : Mapa2d
    {
        /// <summary>
        /// All arguments go straight to the Mapa2d constructor; this class adds no state.
        /// </summary>
        public MapaPontos (Size tamanhoImagem, TExame dadosExame, List<string> limiares)
            : base (tamanhoImagem, dadosExame, limiares)
        {
            return;
        }

        public override Bitmap DesenharMapa()
        {
            var mapaimg = new Bitmap(TamanhoImagem.Width, TamanhoImagem.Height);
            Graphics graph = Graphics.FromImage(mapaimg);
            // The white background matches the brush used for null cells, cells at or below -90,
            // and cells of 51 and above.
            graph.Clear(Color.White);
            
            // The ten textures are loaded from paths relative to the working directory. If a file
            // is missing, the Bitmap constructor throws before anything is drawn.
            List<TextureBrush> Texturas = new List<TextureBrush>();
            // Index 0 holds 1.bmp, the band at or below 0, and index 9 holds 10.bmp, the 41 - 50
            // band.
            for (int i = 1; i < 11; i++)
                using (Bitmap textura = new Bitmap(System.IO.Path.Combine("Imagens", "Bitmaps", i.ToString() + ".bmp")))
                    Texturas.Add(new TextureBrush(textura, WrapMode.Tile));

            // The y loop walks the second index and the x loop walks the first; the cell
            // rectangles are scaled from TamanhoImagem.
            for (var y = 0; y < MatrizInterpolada.GetLength(1); y++)
            {
                for (var x = 0; x < MatrizInterpolada.GetLength(0); x++)
                {
                     // White is the fallback when no band matches, for values of 51 and above.
                     Brush cell = Brushes.White;
                    // Cells flagged IsNull, or at or below -90, are left white whatever their
                    // Limiar value.
                    if (MatrizInterpolada[x, y].Limiar <= -90 || MatrizInterpolada[x, y].IsNull) cell = Brushes.White;
                     else if (MatrizInterpolada[x, y].Limiar <= 0) cell = Texturas[0];
                     else if (MatrizInterpolada[x, y].Limiar < 6) cell = Texturas[1];
                     else if (MatrizInterpolada[x, y].Limiar < 11) cell = Texturas[2];
                     else if (MatrizInterpolada[x, y].Limiar < 16) cell = Texturas[3];
                     else if (MatrizInterpolada[x, y].Limiar < 21) cell = Texturas[4];
                     else if (MatrizInterpolada[x, y].Limiar < 26) cell = Texturas[5];
                     else if (MatrizInterpolada[x, y].Limiar < 31) cell = Texturas[6];
                     else if (MatrizInterpolada[x, y].Limiar < 36) cell = Texturas[7];
                     else if (MatrizInterpolada[x, y].Limiar < 41) cell = Texturas[8];
                     else if (MatrizInterpolada[x, y].Limiar < 51) cell = Texturas[9];

                     // Every cell in a band shares one brush from Texturas, so nothing is disposed
                     // inside the loop. The tile pattern is anchored to the image rather than to
                     // each cell, so neighbouring cells of the same band join without seams.
                     graph.FillRectangle(cell, new Rectangle(
                                         new Point(x * TamanhoImagem.Width / MatrizInterpolada.GetLength(0),
                                                 y * TamanhoImagem.Height / MatrizInterpolada.GetLength(1)),
                                         new Size(TamanhoImagem.Width / MatrizInterpolada.GetLength(0) + 1,
                                                 TamanhoImagem.Height / MatrizInterpolada.GetLength(1) + 1)));
                }
            }

            // The brushes are disposed only after all cells are filled, because any later cell may
            // still need one of them.
            foreach (TextureBrush textura in Texturas)
                textura.Dispose();

            // mapaimg is passed by ref, so the bitmap returned is whatever FinalizaDesenho leaves
            // in it.
            FinalizaDesenho(ref mapaimg);

            graph.Dispose();

            return mapaimg;
        }

        public override Bitmap DesenharLegenda (Size tamanhoLegenda)
        { 
            Bitmap imgLegenda = new Bitmap (tamanhoLegenda.Width, tamanhoLegenda.Height);
            Graphics graphLegenda = Graphics.FromImage (imgLegenda);
            int width = tamanhoLegenda.Width / 2;
            // Example: a height of 101 gives rows 10 px tall.
            int linespacing = (tamanhoLegenda.Height - 1) / 10;
            
            graphLegenda.Clear (Color.WhiteSmoke);

            // Swatch i is drawn in row 9 - i, so i = 0 (1.bmp) sits at the bottom and i = 9
            // (10.bmp) sits at y = 0.
            for (Int32 i = 0; i < 10; i++)
            {
                // Swatch i uses texture (i + 1).bmp, the same file as Texturas[i] in DesenharMapa,
                // so the legend matches the map.
                using (Bitmap textura = new Bitmap(System.IO.Path.Combine("Imagens", "Bitmaps", (i + 1).ToString() + ".bmp")))
                using (TextureBrush pincel = new TextureBrush(textura))
                    graphLegenda.FillRectangle(pincel, new Rectangle(
                         new Point(0, (9 - i) * linespacing),
                         new Size(width, linespacing)));

                // The outline is drawn after the fill so the texture does not cover it.
                graphLegenda.DrawRectangle(Pens.Black, new Rectangle(
                         new Point(0, (9 - i) * linespacing),
                         new Size(width, linespacing)));
                
            }

            // The font size is width/9 using integer division; for example, a legend 90 px wide
            // gives 10.
            Font fonte = new Font("Arial", tamanhoLegenda.Width / 9);
            // Each label row uses the same multiple of linespacing as the swatch for its band,
            // plus a third of a row.
            graphLegenda.DrawString ("   0   ", fonte, Brushes.Black, new PointF(width + 2, linespacing * 9 + linespacing / 3));
            graphLegenda.DrawString (" 1 -  5", fonte, Brushes.Black, new PointF(width + 2, linespacing * 8 + linespacing / 3));
            graphLegenda.DrawString (" 6 - 10", fonte, Brushes.Black, new PointF(width + 2, linespacing * 7 + linespacing / 3));
            graphLegenda.DrawString ("11 - 15", fonte, Brushes.Black, new PointF(width + 2, linespacing * 6 + linespacing / 3));
            graphLegenda.DrawString ("16 - 20", fonte, Brushes.Black, new PointF(width + 2, linespacing * 5 + linespacing / 3));
            graphLegenda.DrawString ("21 - 25", fonte, Brushes.Black, new PointF(width + 2, linespacing * 4 + linespacing / 3));
            graphLegenda.DrawString ("26 - 30", fonte, Brushes.Black, new PointF(width + 2, linespacing * 3 + linespacing / 3));
            graphLegenda.DrawString ("31 - 35", fonte, Brushes.Black, new PointF(width + 2, linespacing * 2 + linespacing / 3));
            graphLegenda.DrawString ("36 - 40", fonte, Brushes.Black, new PointF(width + 2, linespacing + linespacing / 3));
            graphLegenda.DrawString ("41 - 50", fonte, Brushes.Black, new PointF(width + 2, linespacing / 3));

            // The font and the Graphics are released here, and the caller owns the returned
            // bitmap.
            fonte.Dispose();
            graphLegenda.Dispose();

            return imgLegenda;
        }
    }
}
