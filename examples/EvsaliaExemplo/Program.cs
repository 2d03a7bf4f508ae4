/*
 * Runs one pass through the business and data layers against the configured database. It registers
 * a doctor and a patient under names made unique by the clock time, then stores an exam for the
 * patient and reads it back. It computes the exam's pattern deviation and maps, then connects the
 * simulated perimeter to read its firmware. The shared static Dados.DadosExame must hold the
 * program, eye and normal values before the thresholds, maps and report use them. Lookups by name
 * end in Single, so a second record with the same name stops the run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using BusinessLogicLayer;
using DataAccessLayer;
using Service_Evsalia;

namespace EvsaliaExemplo
{
    /// <summary>
    /// Exemplo curto das duas bibliotecas: cadastra médico e paciente, grava um exame com o
    /// vínculo ao médico, calcula o desvio padrão e o laudo GHT, salva os mapas cinza e
    /// probabilístico em PNG e lê o firmware do perímetro simulado.
    /// </summary>
    class Program
    {
        static void Main()
        {
            var dict = new EvsaliaDictionary("Português");
            // The suffix keeps repeated runs apart, but two runs in the same second give the same
            // names: at 14:05:09 the patient is "João Silva 140509".
            string sufixo = DateTime.Now.ToString("HHmmss");

            var medico = new MedicoClass { Nome = "Dra. Ana " + sufixo, CRM = "12345-SP" };
            if (medico.MValidateAllData(medico.Nome, medico.CRM))
                medico.MInsert();
            Console.WriteLine("Médico cadastrado: " + medico.Nome + ", ID " + medico.MSelectMedicoIDByName(medico.Nome));

            var paciente = new PacienteClass();
            string nome = "João Silva " + sufixo;
            // The next record number is the highest stored one plus one; on an empty table
            // DefaultIfEmpty makes it 1.
            int ficha = paciente.PSelectNumFichaField().DefaultIfEmpty(0).Max() + 1;
            if (paciente.ValidadeAllData(ficha.ToString(), nome, "12345678900", "01/02/1960", "64", dict) && paciente.PCanInsert(ficha))
                paciente.PInsert(nome, new DateTime(1960, 2, 1), "12345678900", ficha, 64);
            int idPaciente = paciente.PSelectUnderCondition(nome).Single().ID;
            Console.WriteLine("Paciente cadastrado: " + nome + ", ficha " + ficha);

            // Limiares de um olho esquerdo de 64 anos, 2 dB abaixo do normal, com um defeito
            // arqueado superior.
            var normal = new NormalRefClass(dict);
            Dados.DadosExame = new TExame { Programa = (int)TipoPrograma.Programa30_2, Olho = (byte)OlhoPaciente.Esquerdo, Idade = 64 };
            normal.NLoadNormalRef(64, "Branco");
            Dados.DadosExame.limiaresBaseRef = normal.Arquivo;
            int[] arqueado = { 5, 6, 11, 12, 13, 14, 19, 20, 21, 22, 23, 24, 28, 29, 30 };
            // Each entry is "threshold,0,0" because CarregaGExame and the map grids read only the
            // first comma field. Arcuate indices get 10 dB and every other point gets its normal
            // value less 2, floored at 0, so a normal of 1 gives 0.
            var limiares = normal.Arquivo.Select((n, i) => (arqueado.Contains(i) ? 10 : Math.Max(n - 2, 0)) + ",0,0").ToList();

            var exame = new ExameClass();
            exame.EFillDataAll(0, 0, ficha, nome, medico.Nome, idPaciente, DateTime.Now, DateTime.Now, "Central 30°",
                "Full Threshold", "Olho Esquerdo", new TManchaCega(), "S", "III", "Branco", "Central", "32", 0, 0, 0, 3,
                new DateTime(2024, 1, 1, 0, 7, 0), "0/10", "0/10", "0/10", 76, "1.0", 0, 0, 0, 0, "Branco", 64, "", "", "", limiares);
            exame.EInsert();
            int idExame = exame.ESelectExameByIDPaciente(idPaciente).Single().ID;
            Console.WriteLine("Exame gravado: ID " + idExame + ", responsável " + exame.ESelectByIDExame(idExame).NomeResponsavel);

            short[] desvioPadrao = normal.CalculaDesvioPadrao(limiares);
            Console.WriteLine("GH: " + GHT.GH + " dB; desvio padrão dos 8 primeiros pontos: " + string.Join(" ", desvioPadrao.Take(8)));

            new MapaCinza(new Size(200, 200), Dados.DadosExame, limiares).DesenharMapa().Save("mapa_cinza.png", ImageFormat.Png);
            new MapaEstatistico(new Size(200, 200), desvioPadrao.Select(v => (int)v).ToArray(), Dados.DadosExame, limiares, dict)
                .DesenharMapa().Save("mapa_probabilidade.png", ImageFormat.Png);
            Console.WriteLine("Mapas salvos: mapa_cinza.png, mapa_probabilidade.png");
            Console.WriteLine("Laudo GHT: " + new GHT(dict).GHT_laudo());

            // Connecting and disconnecting bracket the firmware read, and Result blocks until that
            // read's task ends.
            Fluxo.DispositivoConectado(1);
            Console.WriteLine("Perímetro conectado; firmware " + Hardware.LerFirmware(dict).Result);
            Fluxo.DispositivoDesconectado(1);
        }
    }
}
