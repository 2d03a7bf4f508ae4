using System.Linq;
using BusinessLogicLayer;
using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    public class NormalRefTests
    {
        // D6: a linha da idade vem do banco (47 carrega a de 40, 5 a de 10), espelhada para o
        // olho 0, e o 24-2 fica com 54 valores por olho
        [Fact]
        public void CarregaLinhaDaIdadeEspelhaEReduz24()
        {
            var dict = new EvsaliaDictionary("Português");
            var normal = new NormalRefClass(dict);
            var tabelas = new NormalRefDataClass(dict);
            normal.UpdateTable(40, "Central 30°", "Verde");
            Dados.DadosExame = new TExame { Programa = 0, Olho = 1 };

            normal.NLoadNormalRef(47, "Verde");
            Assert.Equal(tabelas.CriarListNormalRefEvsaliaGreen(40).Select(v => (short)v), normal.Arquivo);
            normal.NLoadNormalRef(5, "Branco");
            var branco10 = tabelas.CriarListNormalRefEvsaliaWhite(10);
            Assert.Equal(branco10.Select(v => (short)v), normal.Arquivo);

            Dados.DadosExame.Olho = 0;
            normal.NLoadNormalRef(5, "Branco");
            Assert.Equal(new short[] { 28, 27, 28, 28 }, normal.Arquivo.Take(4));
            Assert.Equal(branco10[4], normal.Arquivo[9]);

            Dados.DadosExame.Programa = 1;
            normal.NLoadNormalRef(5, "Branco");
            Assert.Equal(54, normal.Arquivo.Length);
            Dados.DadosExame.Olho = 1;
            normal.NLoadNormalRef(5, "Branco");
            Assert.Equal(54, normal.Arquivo.Length);
        }
    }
}
