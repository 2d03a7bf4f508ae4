using System.Collections.Generic;
using System.Linq;
using BusinessLogicLayer;
using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    public class DesvioPadraoTests
    {
        // A4: exame 30-2 do olho esquerdo contra uma norma de 30 dB: desvio total menos GH, -99 na mancha cega
        [Fact]
        public void DesvioPadraoDescontaGHEPreencheGHT()
        {
            Dados.DadosExame = new TExame { Programa = 0, Olho = 1, limiaresBaseRef = Enumerable.Repeat((short)30, 76).ToArray() };
            GHT.desvioPadrao = new short[76];
            GHT.GH = 0;
            List<string> exame = Enumerable.Range(0, 76).Select(i => (28 - i % 5) + "," + i).ToList();

            short[] pd = new NormalRefClass(new EvsaliaDictionary("Português")).CalculaDesvioPadrao(exame);

            // desvio total -2, -3, ... -6; o 7º maior (GH) é -2
            Assert.Equal(-2, GHT.GH);
            Assert.Equal(Enumerable.Range(0, 76).Select(i => (short)(i == 35 || i == 45 ? -99 : -(i % 5))), pd);
            Assert.Equal(pd, GHT.desvioPadrao);
        }
    }
}
