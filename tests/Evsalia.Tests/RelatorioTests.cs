using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BusinessLogicLayer;
using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    // R1, R2 sobre exames gravados pelo ExameClass no PostgreSQL, com médico e paciente únicos.
    public class RelatorioTests
    {
        private readonly EvsaliaDictionary dict = new EvsaliaDictionary("Português");
        private readonly string medico = "Dr. Rui " + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly int idPaciente;

        public RelatorioTests()
        {
            new MedicoClass { Nome = medico, CRM = "4321-SP" }.MInsert();
            var paciente = new PacienteClass();
            string nome = "Rita " + Guid.NewGuid().ToString("N").Substring(0, 8);
            paciente.PInsert(nome, new DateTime(1958, 6, 20), "12345678901", paciente.PSelectNumFichaField().DefaultIfEmpty(0).Max() + 1, 66);
            idPaciente = paciente.PSelectUnderCondition(nome).Single().ID;
        }

        private void Grava(DateTime data, string programa, string olho, double md, double psd, double cpsd, int pontos)
        {
            var limiares = Enumerable.Range(0, pontos).Select(k => (20 + k % 9) + ",0,0").ToList();
            var exame = new ExameClass();
            exame.EFillDataAll(0, 0, 0, "", medico, idPaciente, data, data, programa, "Full Threshold", olho, new TManchaCega(),
                "S", "III", "Branco", "Central", "32", 0, 0, 0, 3, data, "0/10", "0/10", "0/10", pontos, "1.5", md, psd, 1.5, cpsd,
                "Branco", 0, "", "", "", limiares);
            exame.EInsert();
        }

        private List<ExameDataClass> Exames()
        {
            return new ExameClass().ESelectExameByIDPaciente(idPaciente).Select(e => new ExameDataClass().ESelectByIDExame(e.ID)).ToList();
        }

        // R1: três exames em anos e meses que caem a 240 px (16 meses) um do outro; MD, PSD e CPSD em
        // linha reta, então a reta de tendência (vermelha) passa no meio entre dois pontos; cada valor
        // muda 2 dB a cada 16 meses, 1,5 dB por ano
        [Fact]
        public void TendenciasDesenhamARetaVermelha()
        {
            Grava(new DateTime(2015, 1, 10), "Central 30°", "Olho Direito", -2, 2, 2, 76);
            Grava(new DateTime(2016, 5, 10), "Central 30°", "Olho Direito", -4, 4, 4, 76);
            Grava(new DateTime(2017, 9, 10), "Central 30°", "Olho Direito", -6, 6, 6, 76);
            var caixa = new PictureBox { Size = new Size(600, 300) };

            // x = 40 + 180 por ano + 15 por mês; MD: y = 30 + 7 (5 - MD); PSD e CPSD: y = 30 + 10,5 valor
            var md = (Bitmap)new TrendMD(caixa, Exames(), dict).AddGraph();
            var psd = (Bitmap)new TrendPSD(caixa, Exames(), dict).AddGraph();
            var cpsd = (Bitmap)new TrendCPSD(caixa, Exames(), dict).AddGraph();
            Assert.True(Vermelho(md, 160, 86));
            Assert.True(Vermelho(psd, 160, 61.5f));
            Assert.True(Vermelho(cpsd, 400, 82.5f));

            // a legenda da inclinação, no canto inferior esquerdo, concorda com a reta: -1,5/ano no MD, 1,5/ano no PSD e CPSD
            Legenda(md, "Progressão: " + (-1.5f) + "/ano", Brushes.Red);
            Legenda(psd, "Progressão: " + 1.5f + "/ano", Brushes.Blue);
            Legenda(cpsd, "Progressão: " + 1.5f + "/ano", Brushes.Blue);
        }

        private static void Legenda(Bitmap grafico, string texto, Brush cor)
        {
            var esperado = new Bitmap(600, 300);
            using (var g = Graphics.FromImage(esperado))
            {
                var fonte = new Font("Arial", 9, FontStyle.Bold);
                g.Clear(Color.White);
                g.DrawString(texto, fonte, cor, 5, 300 - g.MeasureString("Progressão: 00:0/ano", fonte).Height);
            }
            for (int x = 0; x < 250; x++)
                for (int y = 280; y < 300; y++)
                    Assert.Equal(esperado.GetPixel(x, y), grafico.GetPixel(x, y));
        }

        private static bool Vermelho(Image imagem, int x, float y)
        {
            var bmp = (Bitmap)imagem;
            return Enumerable.Range((int)y - 1, 3).Select(k => bmp.GetPixel(x, k)).Any(c => c.R > 200 && c.R - c.G > 80 && c.G == c.B);
        }

        // R2: um 30-2 de cada olho dá mapas numéricos, curvas e quadros de dados em PNG nas posições 1 e 2,
        // e os três gráficos
        [Fact]
        public void RelatorioAcompanhamentoGeraPNGsETendencias()
        {
            var clinica = new DadosClinicaClass();
            if (clinica.DCanUpdateDadosClinica())
                clinica.DUpdateAllData("Clínica", "Rua A, 1", "1111-1111", "Recife/PE", new byte[] { 1, 2 });
            else
                clinica.DInsert("Clínica", "Rua A, 1", "1111-1111", "Recife/PE", new byte[] { 1, 2 });
            Grava(new DateTime(2023, 2, 1), "Central 30°", "Olho Direito", -3, 4, 3, 76);
            Grava(new DateTime(2023, 8, 1), "Central 30°", "Olho Esquerdo", -5, 5, -1, 76);
            var pac = new PacienteClass().PSelectAll().Single(p => p.ID == idPaciente);
            var numerico = ParamsReportAcomp.TipoMapaEstatistico.Numerico;

            var r = new ParamsReportAcomp(pac, clinica.CarregarRegistro(), Exames(), ParamsReportAcomp.TipoMapaLimiar.Numerico, numerico, numerico, dict);

            foreach (var png in new[] { r.MapaLimiar1, r.MapaLimiar2, r.MapaDesvPadrao1, r.MapaDesvPadrao2, r.MapaDesvTotal1,
                r.MapaDesvTotal2, r.CurvaBebie1, r.CurvaBebie2, r.DadosExame1MIME, r.DadosExame2MIME, r.GraphMDMIME, r.GraphPSDMIME, r.GraphLDMIME })
                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, png.Take(8));
            Assert.Null(r.MapaLimiar3);
            Assert.NotEqual(r.MapaLimiar1, r.MapaDesvPadrao1);
            Assert.NotEqual(r.MapaDesvTotal1, r.MapaDesvPadrao1);
            // olho direito (0): mancha cega nos pontos 30 e 40, células (2, 4) e (2, 5), em branco; a célula (3, 4) tem número
            var mapa = new Bitmap(new MemoryStream(r.MapaLimiar1));
            Assert.Equal(0, Pretos(mapa, 40, 80));
            Assert.Equal(0, Pretos(mapa, 40, 101));
            Assert.NotEqual(0, Pretos(mapa, 60, 80));
            Assert.Equal(new Size(180, 180), new Bitmap(new MemoryStream(r.CurvaBebie2)).Size);
        }

        private static int Pretos(Bitmap bmp, int x0, int y0)
        {
            int n = 0;
            for (int x = x0 + 1; x < x0 + 19; x++)
                for (int y = y0 + 1; y < y0 + 19; y++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) n++;
            return n;
        }
    }
}
