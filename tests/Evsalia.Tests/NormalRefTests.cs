using System;
using System.Collections.Generic;
using System.IO;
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

        // J6b: 30-2 do olho direito (0) por arquivo "x%y%limiar": NGetLimiar1 devolve os limiares,
        // o desvio total é exame - norma, o padrão desconta o 7º valor distinto (-7) fora das bordas
        // e da mancha cega (30, 40), que sai com -100
        [Fact]
        public void DesviosPorArquivo30_2()
        {
            var normal = new NormalRefClass(new EvsaliaDictionary("Português"));
            Dados.DadosExame = new TExame { Programa = 0, Olho = 0 };
            normal.NLoadNormalRef(5, "Branco");
            int[] d = Enumerable.Range(0, 76).Select(j => j == 30 ? 10 : j == 40 ? 9 : -(j % 7 + 1)).ToArray();
            short[] exame = normal.Arquivo.Select((n, j) => (short)(n + d[j])).ToArray();

            EmPastaTemporaria(() =>
            {
                GravaExame(new[] { 4, 6, 8, 10, 10, 10, 10, 8, 6, 4 }, exame);
                Assert.Equal(exame, normal.NGetLimiar1("exame.txt"));
                Assert.Equal(d.Select((v, j) => j == 30 || j == 40 ? -100 : v), Desvios(normal.NGetTotalDeviationVector("exame.txt", 5, 0, "", "Branco")));
                Assert.Equal(d.Select((v, j) => j == 30 || j == 40 ? -100 : v + 7), Desvios(normal.NGetPatternDeviationVector("exame.txt", 5, 0, "", "Branco")));
            });
        }

        // J6b: o mesmo para o 24-2 (54 pontos, mancha cega em 19 e 28): o desvio total não é
        // deslocado, o padrão desconta -7
        [Fact]
        public void DesviosPorArquivo24_2()
        {
            var dict = new EvsaliaDictionary("Português");
            var normal = new NormalRefClass(dict);
            Dados.DadosExame = new TExame { Programa = 0, Olho = 0 };
            normal.NLoadNormalRef(5, "Branco");
            int[] d = Enumerable.Range(0, 54).Select(j => j == 19 ? 10 : j == 28 ? 9 : -(j % 7 + 1)).ToArray();
            short[] exame = Funcoes.eliminaPontos(normal.Arquivo, "Olho Direito", dict).Select((n, j) => (short)(n + d[j])).ToArray();

            EmPastaTemporaria(() =>
            {
                GravaExame(new[] { 4, 6, 8, 9, 9, 8, 6, 4 }, exame);
                Assert.Equal(d.Select((v, j) => j == 19 || j == 28 ? -100 : v), Desvios(normal.NGetTotalDeviationVector_24("exame.txt", 5, 0, "", "Branco")));
                Assert.Equal(d.Select((v, j) => j == 19 || j == 28 ? -100 : v + 7), Desvios(normal.NGetPatternDeviationVector_24("exame.txt", 5, 0, "", "Branco")));
            });
        }

        // Os métodos leem e gravam arquivos relativos à pasta corrente
        private static void EmPastaTemporaria(Action teste)
        {
            string anterior = Environment.CurrentDirectory;
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Environment.CurrentDirectory = pasta;
            try { teste(); }
            finally
            {
                Environment.CurrentDirectory = anterior;
                Directory.Delete(pasta, true);
            }
        }

        // Uma linha "x%y%limiar" por ponto, x decrescente na linha (olho direito, lado nasal em -27);
        // a primeira linha leva ainda um campo depois do limiar
        private static void GravaExame(int[] linhas, short[] limiares)
        {
            var exame = new List<string>();
            for (int r = 0; r < linhas.Length; r++)
                for (int c = 0; c < linhas[r]; c++)
                    exame.Add(((linhas[r] == 9 ? 21 : 3 * (linhas[r] - 1)) - 6 * c) + "%" + (3 * (linhas.Length - 1) - 6 * r) + "%" + limiares[exame.Count]);
            exame[0] += "%1";
            File.WriteAllLines("exame.txt", exame);
        }

        private static IEnumerable<int> Desvios(string arquivo)
        {
            return File.ReadAllLines(arquivo).Select(l => int.Parse(l.Split('%')[2]));
        }
    }
}
