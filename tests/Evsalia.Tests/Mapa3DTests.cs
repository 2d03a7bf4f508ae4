/*
 * Renders the 3D threshold map of a 30-2 right-eye exam whose first 38 points are 35 dB and the
 * rest 5 dB, then samples its pixels. Seen from above, the high rows must be red and the low rows
 * blue, with white corners. An oblique view must differ clearly from the top view, and the color
 * bar must run from blue at the bottom to red at the top.
 */
using System.Drawing;
using System.Linq;
using BusinessLogicLayer;
using BusinessLogicLayer.Mapas3D;
using Xunit;

namespace Evsalia.Tests
{
    public class Mapa3DTests
    {
        // M3: mapa 3D de um exame 30-2 (linhas 0-4 da grade a 35 dB, linhas 5-9 a 5 dB) e barra de cores
        [Fact]
        public void Mapa3DColoreLimiaresEBarraDeCores()
        {
            Dados.DadosExame = new TExame { Programa = Constantes.Central30, Olho = Constantes.Direito };
            Dados.listPontosExame = Enumerable.Range(0, 76).Select(k => (k < 38 ? "35" : "5") + ",0,0").ToList();
            var mapa = new FactoryMapa3D(new Size(200, 200));

            Bitmap topo = mapa.DesenharMapa(new Size(200, 200), 90, 90);
            Assert.True(Vermelho(topo.GetPixel(100, 70)));    // célula linha 2, coluna 4
            Assert.True(Azul(topo.GetPixel(100, 150)));       // célula linha 7, coluna 4
            foreach (var p in new[] { new Point(0, 0), new Point(199, 0), new Point(0, 199), new Point(199, 199) })
                Assert.Equal(Color.White.ToArgb(), topo.GetPixel(p.X, p.Y).ToArgb());

            Bitmap obliquo = mapa.DesenharMapa(new Size(200, 200), -37.5f, 30);
            int diferentes = 0;
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 200; y++)
                    if (topo.GetPixel(x, y) != obliquo.GetPixel(x, y)) diferentes++;
            // More than 2000 of the 40000 pixels must change between the two views, so a rotation
            // that leaves the picture nearly the same fails.
            Assert.True(diferentes > 2000);

            Bitmap legenda = mapa.DesenharLegenda(new Size(80, 400));
            Assert.True(Azul(legenda.GetPixel(13, 384)));     // 0 dB embaixo
            Assert.True(Vermelho(legenda.GetPixel(13, 12)));  // 40 dB em cima
        }

        /// <summary>
        /// Loose tests on the channels rather than exact colors, so shading in the 3D render does
        /// not break the checks.
        /// </summary>
        private static bool Vermelho(Color c) { return c.R > 120 && c.B < 60; }

        private static bool Azul(Color c) { return c.B > 120 && c.R < 60; }
    }
}
