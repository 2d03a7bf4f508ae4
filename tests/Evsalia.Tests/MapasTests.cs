/*
 * Checks the 2D map classes by drawing synthetic exams and sampling pixels. The gray, colored and
 * texture maps must paint a 38 dB half and a 0 dB half, and their legends, with exact colors or
 * black-pixel counts, leave the area outside the field white with black axes, and fill a wide
 * image to its right edge. MapaEstatistico is checked for its symbol at a deep defect and for what
 * it writes into the static GHT arrays. GHT_laudo is checked for its report on an arcuate defect
 * and on a normal field, reached through the same steps.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BusinessLogicLayer;
using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    public class MapasTests
    {
        /// <summary>
        /// Shared 30-2 exam header for eye 1, age 55, used by the tests that draw from a fixed
        /// exam.
        /// </summary>
        private static readonly TExame Exame30 = new TExame { Programa = 0, Olho = 1, Idade = 55 };

        // M1: exame 30-2 com as linhas 0-4 da grade a 38 dB e as linhas 5-9 a 0 dB
        [Fact]
        public void MapasDeLimiaresPintamAsFaixasEBrancoForaDoCampo()
        {
            // The first comma field of each entry is the threshold: the first 38 of the 76 points
            // get 38 dB, the rest 0 dB.
            var limiares = Enumerable.Range(0, 76).Select(k => (k < 38 ? "38" : "0") + ",0,0").ToList();
            var tamanho = new Size(200, 200);
            // The legend is sampled near its bottom (y 190 or 186) for the 0 dB end and near its
            // top for the high end.
            var legenda = new Size(100, 201);

            // célula coluna 4, linha 2 (38 dB) em (90, 50); célula coluna 4, linha 7 (0 dB) em (90, 150)
            Mapa2d cinza = new MapaCinza(tamanho, Exame30, limiares);
            Bitmap mapa = cinza.DesenharMapa();
            Assert.Equal(Cor(224, 224, 224), mapa.GetPixel(90, 50).ToArgb());
            Assert.Equal(Cor(0, 0, 0), mapa.GetPixel(90, 150).ToArgb());
            ForaBrancoEEixos(mapa);
            Bitmap leg = cinza.DesenharLegenda(legenda);
            Assert.Equal(Cor(0, 0, 0), leg.GetPixel(8, 190).ToArgb());
            Assert.Equal(Cor(252, 252, 252), leg.GetPixel(8, 10).ToArgb());

            Mapa2d colorido = new MapaColorido(tamanho, Exame30, limiares);
            mapa = colorido.DesenharMapa();
            Assert.Equal(Cor(0xe9, 0x81, 0x1a), mapa.GetPixel(90, 50).ToArgb());
            Assert.Equal(Cor(0, 0, 0x9b), mapa.GetPixel(90, 150).ToArgb());
            ForaBrancoEEixos(mapa);
            leg = colorido.DesenharLegenda(legenda);
            Assert.Equal(Cor(0, 0, 0x9b), leg.GetPixel(8, 190).ToArgb());
            Assert.Equal(Cor(255, 0, 0), leg.GetPixel(8, 10).ToArgb());

            // texturas: 1.bmp toda preta, 9.bmp com 8 de 64 pixels pretos, 10.bmp com 1
            Mapa2d pontos = new MapaPontos(tamanho, Exame30, limiares);
            mapa = pontos.DesenharMapa();
            // Pretos counts the black pixels in the 8x8 block starting at the cell: 8 for the 38
            // dB cell and 64 for the 0 dB cell, matching the texture counts above.
            Assert.Equal(8, Pretos(mapa, 88, 48));
            Assert.Equal(64, Pretos(mapa, 88, 148));
            ForaBrancoEEixos(mapa);
            leg = pontos.DesenharLegenda(legenda);
            Assert.Equal(64, Pretos(leg, 8, 186));
            Assert.Equal(1, Pretos(leg, 8, 6));
        }

        // M1b: imagem mais larga que alta (400 x 100), exame todo a 0 dB (cinza preto, textura 1.bmp preta):
        // a célula da coluna 9, linha 4, chega à borda direita
        [Fact]
        public void MapasEmImagemNaoQuadradaCobremALargura()
        {
            var limiares = Enumerable.Repeat("0,0,0", 76).ToList();
            var tamanho = new Size(400, 100);
            // x 398 on a 400-pixel width is two pixels from the right edge, so the last column of
            // cells must stretch to the full width.
            Assert.Equal(Cor(0, 0, 0), new MapaCinza(tamanho, Exame30, limiares).DesenharMapa().GetPixel(398, 45).ToArgb());
            Assert.Equal(Cor(0, 0, 0), new MapaPontos(tamanho, Exame30, limiares).DesenharMapa().GetPixel(398, 45).ToArgb());
        }

        private static int Cor(int r, int g, int b) { return Color.FromArgb(r, g, b).ToArgb(); }

        /// <summary>
        /// Counts exactly black pixels in the 8x8 block whose top-left corner is (x0, y0); 64 means
        /// the block is fully black.
        /// </summary>
        private static int Pretos(Bitmap bmp, int x0, int y0)
        {
            int n = 0;
            for (int x = x0; x < x0 + 8; x++)
                for (int y = y0; y < y0 + 8; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == Color.Black.ToArgb()) n++;
            return n;
        }

        /// <summary>
        /// (5,5) and (195,195) lie outside the visual field and must be white; (100,60) lies on an
        /// axis line and must be black.
        /// </summary>
        private static void ForaBrancoEEixos(Bitmap mapa)
        {
            Assert.Equal(Cor(255, 255, 255), mapa.GetPixel(5, 5).ToArgb());
            Assert.Equal(Cor(255, 255, 255), mapa.GetPixel(195, 195).ToArgb());
            Assert.Equal(Cor(0, 0, 0), mapa.GetPixel(100, 60).ToArgb());
        }

        // M2: desvio total com um defeito profundo no ponto 10 (30-2: coluna 1, linha 2; 24-2: coluna 1, linha 3)
        [Theory]
        [InlineData(0, 76, 1, 2)]
        [InlineData(1, 54, 1, 3)]
        public void MapaEstatisticoMarcaDefeitoEPreencheGHT(int programa, int pontos, int x, int y)
        {
            // The GHT arrays are static, so they are reset before MapaEstatistico fills them;
            // values left by an earlier test would skew these asserts.
            ZerarGHT();
            var exame = new TExame { Programa = programa, Olho = 1, Idade = 55 };
            var limiares = Enumerable.Repeat("30,0,0", pontos).ToList();
            // Only point 10 deviates, by -20; every other point is 0.
            int[] desvio = Enumerable.Range(0, pontos).Select(k => k == 10 ? -20 : 0).ToArray();

            var mapa = new MapaEstatistico(new Size(200, 200), desvio, exame, limiares, new EvsaliaDictionary("Português"));
            Bitmap bmp = mapa.DesenharMapa();

            // Cells are 20 pixels, so (20x+6, 20y+6) falls inside the defect cell, for example
            // (26, 46) for 30-2 column 1, row 2, and 20 pixels to the right is the neighbouring
            // cell.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(20 * x + 6, 20 * y + 6).ToArgb()); // símbolo de 0,5%
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20 * x + 26, 20 * y + 6).ToArgb()); // vizinho: só o ponto
            // The -20 point gets probability 0.005 and every other point 1.0; only the first
            // pontos entries are counted because the array always has 76 slots.
            Assert.Equal(0.005f, GHT.probabilidadeGHT[10]);
            Assert.Equal(pontos - 1, GHT.probabilidadeGHT.Take(pontos).Count(p => p == 1.0f));
            // For this exam the 10% base comes out as 8 and the 0.5% base as 10 at every point.
            Assert.Equal(Enumerable.Repeat(8, pontos), GHT.baseEstatistica10Porcento);
            Assert.Equal(Enumerable.Repeat(10, pontos), GHT.baseEstatistica05Porcento);

            Bitmap leg = mapa.DesenharLegenda(new Size(100, 300));
            Assert.Equal(Color.Black.ToArgb(), leg.GetPixel(4, 93).ToArgb()); // símbolo de 0,5% na 4ª linha
        }

        // A5: laudo GHT como o programa chega a ele: desvio padrão, mapa estatístico, GHT_laudo
        [Theory]
        [InlineData(true, "Fora dos Limites Normais")]
        [InlineData(false, "Dentro dos Limites Normais")]
        public void LaudoGHTDeDefeitoArqueadoECampoNormal(bool arqueado, string laudo)
        {
            ZerarGHT();
            var dict = new EvsaliaDictionary("Português");
            Dados.DadosExame = new TExame { Programa = 0, Olho = 1, Idade = 55, limiaresBaseRef = Enumerable.Repeat((short)30, 76).ToArray() };
            // defeito arqueado superior (zonas A2Sup, A3Sup e A4Sup do olho 1)
            var arco = new HashSet<int> { 5, 6, 11, 12, 13, 14, 19, 20, 21, 22, 23, 24, 28, 29, 30 };
            // With arqueado set, the arc points get 10 dB; every other point gets 30 - k % 3, that
            // is 30, 29 or 28, a normal field with small spread.
            List<string> exame = Enumerable.Range(0, 76).Select(k => (arqueado && arco.Contains(k) ? 10 : 30 - k % 3) + ",0,0").ToList();

            short[] pd = new NormalRefClass(dict).CalculaDesvioPadrao(exame);
            // DesenharMapa is called for what it stores in the GHT statics before GHT_laudo reads
            // them; the bitmap itself is discarded.
            new MapaEstatistico(new Size(200, 200), pd.Select(v => (int)v).ToArray(), Dados.DadosExame, exame, dict).DesenharMapa();

            Assert.Equal(laudo, new GHT(dict).GHT_laudo());
        }

        private static void ZerarGHT()
        {
            GHT.probabilidadeGHT = new float[76];
            GHT.desvioPadrao = new short[76];
            GHT.GH = 0;
            // One new array is assigned to all four bases, so after this call they share the same
            // instance.
            GHT.baseEstatistica05Porcento = GHT.baseEstatistica10Porcento = GHT.baseEstatistica20Porcento = GHT.baseEstatistica50Porcento = new int[76];
        }
    }
}
