using BusinessLogicLayer;
using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    // Como o programa de exame: Dados.gExame é a matriz passada, Dados.gLin o ponto em teste.
    public class EstrategiasTests
    {
        private readonly Estrategias est = new Estrategias(new EvsaliaDictionary("Português"));

        public EstrategiasTests()
        {
            Dados.DadosExame = new TExame();
            Dados.gContIgual = Dados.gContFlutuacao = Dados.gTotalFN = Dados.gMaxLin = Dados.gLin = 0;
            Dados.gFlutuacao = Dados.LimQuad = Dados.gFimsat = Dados.gFalseNegative = Dados.gFalsePositive = false;
            Dados.gMatFN = null;
        }

        private static TMatExame[] Pontos(int n, int atenuacao)
        {
            Dados.gExame = new TMatExame[n];
            for (int i = 0; i < n; i++)
                Dados.gExame[i] = new TMatExame { Atenuacao = atenuacao, limiarInicial = atenuacao, primeiro = true };
            return Dados.gExame;
        }

        // Paciente simulado: vê (2) até o seu limiar, não vê (1) acima; apresenta até a estratégia terminar o ponto.
        private static TMatExame Examina(string estrategia, Estrategias est, int inicio, int limiar)
        {
            var m = Pontos(1, inicio);
            for (int n = 0; n < 20; n++)
            {
                byte viu = (byte)(m[0].Atenuacao <= limiar ? 2 : 1);
                byte c = estrategia == "Full" ? est.FullThreshold(viu, m, 0)
                    : estrategia == "Fast" ? est.FastThreshold(viu, m, 0)
                    : estrategia == "Advanced" ? est.Advanced(viu, m, 0)
                    : estrategia == "2Z" ? est.Screening2Z(viu, m, 0)
                    : estrategia == "3Z" ? est.Screening3Z(viu, m, 0)
                    : est.ScreeningQD(viu, m, 0);
                if (c == 1)
                    return m[0];
            }
            throw new Xunit.Sdk.XunitException(estrategia + " não terminou o ponto");
        }

        // A1: limiar total com repetição de flutuação e um teste de falso negativo devido
        [Fact]
        public void LimiarTotalRepeteFlutuacaoEArmaFalsoNegativo()
        {
            Dados.gFlutuacao = true;
            Dados.gTotalFN = 1;
            Dados.gMaxLin = 1;
            Dados.gMatFN = new short[1];
            Pontos(1, 25);
            Dados.gExame[0].SF = true;
            Dados.gExame[0].TotalLim = 2;
            var m = Dados.gExame;
            for (int n = 0; n < 20 && !(m[0].Status == '=' && m[0].NumLimOK == 2); n++)
                est.FullThreshold((byte)(m[0].Atenuacao <= 29 ? 2 : 1), m, 0);

            Assert.Equal(29, m[0].Lim1);       // 25 visto, 31 não, 28 visto
            Assert.Equal(30, m[0].Lim2);       // recomeça em 26: 26 visto, 32 não, 29 visto
            Assert.True(Dados.gFalseNegative);
            Assert.True(m[0].FN);
        }

        // A1: Fast e Advanced terminam no limiar; nenhuma passa de 40 e um ponto visto em 40 termina em 40
        [Theory]
        [InlineData("Fast", 25, 29, 29)]
        [InlineData("Advanced", 20, 29, 29)]
        [InlineData("Full", 25, 45, 40)]
        [InlineData("Fast", 25, 45, 40)]
        [InlineData("Advanced", 20, 45, 39)]
        public void EstrategiasTerminamSemPassarDe40(string estrategia, int inicio, int limiar, int esperado)
        {
            Assert.Equal(esperado, Examina(estrategia, est, inicio, limiar).Atenuacao);
        }

        // A2: SAT move o grupo topográfico pela base de referência; com gFimsat cada ponto termina em ±2
        [Fact]
        public void SatMoveOGrupoETerminaCadaPonto()
        {
            var m = Pontos(4, 20);
            for (int i = 0; i < 4; i++)
            {
                m[i].limiarBaseRef = 32;
                m[i].PtMatTop = i + 1;
            }
            var top = new[] { new TMatrizTop { p1 = 0, p2 = 1, p3 = 2, p4 = 3 } };

            Assert.Equal(0, est.Sat(2, m, 0, top));
            Assert.All(m, p => Assert.Equal(28, p.Atenuacao));
            Assert.Equal(0, est.Sat(1, m, 1, top));
            Assert.All(m, p => Assert.Equal(22, p.Atenuacao));

            Dados.gFimsat = true;
            Assert.Equal(1, est.Sat(2, m, 0, top));
            Assert.Equal(1, est.Sat(1, m, 1, top));
            Assert.Equal(new[] { 24, 20 }, new[] { m[0].Atenuacao, m[1].Atenuacao });
            Assert.Equal('=', m[1].Status);
        }

        // A3: triagem 2 zonas, 3 zonas e quantificação de defeito (limiar do paciente 20, início 25)
        [Theory]
        [InlineData("2Z", 30, 25)]
        [InlineData("2Z", 20, -1)]
        [InlineData("3Z", 20, 0)]
        [InlineData("3Z", -5, -1)]
        [InlineData("QD", 30, 25)]
        [InlineData("QD", 20, 20)]
        public void TriagemClassificaVistosENaoVistos(string estrategia, int limiar, int esperado)
        {
            Assert.Equal(esperado, Examina(estrategia, est, 25, limiar).Atenuacao);
        }

        // A3 sob LimQuad: cada triagem devolve o que FullThreshold devolve
        [Theory]
        [InlineData("2Z")]
        [InlineData("3Z")]
        [InlineData("QD")]
        public void TriagemSobLimQuadDevolveOQueFullThresholdDevolve(string estrategia)
        {
            Dados.LimQuad = true;
            var p = Examina(estrategia, est, 25, 29);
            Assert.Equal(29, p.Atenuacao);
            Assert.Equal('=', p.Status);
        }
    }
}
