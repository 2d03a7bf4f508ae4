/*
 * Drives the business and data classes for doctors, patients, exams and clinic details through
 * insert, lookup, update and delete against the database. Each test makes its own names and record
 * numbers: Unico appends a GUID fragment, and NovaFicha takes one past the highest existing ficha.
 * Each test inserts rows, reads them back through the select methods and compares fields. It then
 * deletes what it created, removing exams before their patients and doctors, so later tests find
 * no leftovers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessLogicLayer;
using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    // D1-D4 pelas classes da camada de negócio, no PostgreSQL que o test.sh prepara.
    // Nomes e fichas únicos: os testes não dependem uns dos outros nem de tabelas vazias.
    public class DadosTests
    {
        /// <summary>
        /// Appends a space and the first 8 hex characters of a new GUID, so a lookup by this name
        /// matches only the row this test inserted.
        /// </summary>
        private static string Unico(string nome)
        {
            return nome + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Next free record number is the highest stored ficha plus one; with no patients
        /// DefaultIfEmpty(0) makes it 1.
        /// </summary>
        private static int NovaFicha(PacienteClass paciente)
        {
            return paciente.PSelectNumFichaField().DefaultIfEmpty(0).Max() + 1;
        }

        // D1: cadastrar, listar, editar e excluir um médico
        [Fact]
        public void MedicoCadastraEditaListaEExclui()
        {
            var medico = new MedicoClass { Nome = Unico("Dr. Ana"), CRM = "12345-SP" };
            medico.MInsert();
            // The ID is found by name right after the insert; the unique name is what makes this
            // lookup land on the new row.
            int id = medico.MSelectMedicoIDByName(medico.Nome);
            Assert.Contains(medico.Nome, medico.MSelectNomeField());

            medico.MUpdateByID(id, medico.Nome + " Lima", "54321-RJ");
            // Single with the ID filter throws if the row is missing or appears twice, so this
            // also proves the update kept exactly one row.
            var lido = medico.MSelectAll().Single(m => m.ID == id);
            Assert.Equal(medico.Nome + " Lima", lido.NOME);
            Assert.Equal("54321-RJ", lido.CRM);

            // A doctor with nothing else recorded against it must be reported as deletable.
            Assert.True(medico.MCanDeleteMedico(id));
            medico.MDeleteByID(id);
            Assert.DoesNotContain(id, medico.MSelectIDField());
        }

        // D1, D2: a validação recusa nome ou CRM vazio do médico, nome vazio e idade não numérica do paciente
        [Fact]
        public void ValidacaoRecusaCamposVazios()
        {
            var medico = new MedicoClass();
            Assert.True(medico.MValidateAllData("Dr. Ana", "12345-SP"));
            Assert.False(medico.MValidateAllData("", "12345-SP"));
            Assert.False(medico.MValidateAllData("Dr. Ana", ""));

            var dict = new EvsaliaDictionary("Português");
            var paciente = new PacienteClass();
            // Every field goes in as a string along with the dictionary; only the name or the last
            // value changes between the three calls, so an empty name or "cinco" in place of "54"
            // must each turn the result false.
            Assert.True(paciente.ValidadeAllData("10", "Maria", "12345678901", "01/01/1970", "54", dict));
            Assert.False(paciente.ValidadeAllData("10", "", "12345678901", "01/01/1970", "54", dict));
            Assert.False(paciente.ValidadeAllData("10", "Maria", "12345678901", "01/01/1970", "cinco", dict));
        }

        // D2: cadastrar, procurar por nome e por ficha, editar e excluir um paciente
        [Fact]
        public void PacienteCadastraProcuraEditaEExclui()
        {
            var paciente = new PacienteClass();
            string nome = Unico("Maria Souza");
            int ficha = NovaFicha(paciente);
            // A fresh ficha must be accepted now, and the same number refused once the patient
            // below is inserted.
            Assert.True(paciente.PCanInsert(ficha));
            paciente.PInsert(nome, new DateTime(1970, 5, 17), "12345678901", ficha, 54);

            // nome.Substring(6) drops "Maria " and keeps "Souza" plus the suffix, so the search
            // has to match part of a stored name.
            Assert.True(paciente.PLocalizarPacienteByNome(nome.Substring(6)));
            Assert.True(paciente.PLocalizarPacienteByNumFicha(ficha));
            Assert.False(paciente.PCanInsert(ficha));

            // The ID and birth date are copied from the read-back row because PUpDateByID takes no
            // arguments; every field it may write is set on the instance before the call.
            var lido = paciente.PSelectUnderCondition(nome).Single();
            paciente.ID = lido.ID;
            paciente.Nome = nome + " Lima";
            paciente.DataNascimento = lido.DATANASCIMENTO;
            paciente.CPF = "98765432100";
            paciente.NumFicha = ficha;
            paciente.Idade = 55;
            paciente.PUpDateByID();
            lido = paciente.PSelectUnderCondition(nome + " Lima").Single();
            // Comparing object arrays checks CPF, age and birth date in one assert, and Equals
            // also compares types, so IDADE must come back as an int and the date as a DateTime.
            Assert.Equal(new object[] { "98765432100", 55, new DateTime(1970, 5, 17) }, new object[] { lido.CPF, lido.IDADE, lido.DATANASCIMENTO });

            // Both calls take no argument and rely on paciente.ID, which was set from the
            // read-back row above.
            Assert.True(paciente.PCanDeletePaciente());
            paciente.PDeleteByID();
            Assert.False(paciente.PLocalizarPacienteByNumFicha(ficha));
        }

        // D3: gravar um exame com o vínculo ao médico, ler de volta, salvar laudo e observação,
        // editar e excluir com o vínculo
        [Fact]
        public void ExameGravaComMedicoLeLaudoEExclui()
        {
            var medico = new MedicoClass { Nome = Unico("Dr. Caio"), CRM = "777-MG" };
            medico.MInsert();
            int idMedico = medico.MSelectMedicoIDByName(medico.Nome);
            var paciente = new PacienteClass();
            string nomePaciente = Unico("José");
            int ficha = NovaFicha(paciente);
            paciente.PInsert(nomePaciente, new DateTime(1960, 1, 2), "11122233344", ficha, 64);
            // The new patient's ID is read back through its unique name.
            int idPaciente = paciente.PSelectUnderCondition(nomePaciente).Single().ID;

            // GHT_laudo pode dar 51 caracteres; a coluna guarda 40 sem falhar a gravação
            string ght = "Linha de Fronteira - Redução Geral da Sensibilidade";
            // These six points are stored with the exam; the ELastExaminationToFastThreshold call
            // below must return the same list in the same order.
            var pontos = new List<string> { "3", "3", "30", "-3", "3", "28" };
            var exame = new ExameClass();
            // EFillDataAll takes the whole exam positionally. The values asserted later are the
            // doctor name, the three "n/10" strings, "S", 1.25, -2.5, the GHT text, the diagnosis
            // and the observation, so a shifted argument shows up in those asserts.
            exame.EFillDataAll(0, 0, ficha, nomePaciente, medico.Nome, idPaciente, new DateTime(2024, 3, 5, 10, 30, 0),
                new DateTime(2024, 3, 5, 10, 30, 0), "Central 30°", "Full Threshold", "Olho Direito", new TManchaCega(), "S",
                "III", "Branco", "Central", "32", 1.25, -0.5, 90, 3, new DateTime(2024, 3, 5, 0, 7, 12), "1/10", "2/10", "3/10",
                76, "1.5", -2.5, 3.25, 1.5, 2.75, "Branco", 64, ght, "Normal", "Colaborou", pontos);
            // EInsert also records the link to the doctor; the exam was given only the doctor's
            // name, yet PSelectIDMedico below must resolve it to his ID.
            exame.EInsert();

            int idExame = exame.ESelectExameByIDPaciente(idPaciente).Single().ID;
            var lido = exame.ESelectByIDExame(idExame);
            Assert.Equal(medico.Nome, lido.NomeResponsavel);
            Assert.Equal(idMedico, new PertenceClass().PSelectIDMedico(idPaciente, idExame));
            Assert.Equal(new[] { "1/10", "2/10", "3/10" }, new[] { lido.PF, lido.FP, lido.FN });
            Assert.Equal(new object[] { "S", 1.25, -2.5, "Normal", "Colaborou" },
                new object[] { lido.MonitoraMC, lido.RxEsf, lido.MD, lido.Diagnostico, lido.Observacao });
            Assert.Equal(ght.Substring(0, 40), lido.GHT);
            Assert.Equal(pontos, exame.ELastExaminationToFastThreshold(idPaciente, "Central 30°", "Full Threshold", "Olho Direito"));

            exame.EUpdateDiagnosticoObsByID(idExame, "Glaucoma inicial", "Repetir em 6 meses");
            lido = exame.ESelectByIDExame(idExame);
            Assert.Equal(new[] { "Glaucoma inicial", "Repetir em 6 meses" }, new[] { lido.Diagnostico, lido.Observacao });
            // The update is issued from the instance that ESelectByIDExame returned, which carries
            // the row's ID; only MD is changed and checked afterwards.
            lido.MD = -4.5;
            lido.EUpdateAllById();
            Assert.Equal(-4.5, exame.ESelectByIDExame(idExame).MD);

            // Deleting the exam must also remove its doctor link, so PExisteExame is false; only
            // then are the patient and the doctor deleted.
            lido.EDeleteByID();
            Assert.Empty(exame.ESelectExameByIDPaciente(idPaciente));
            Assert.False(new PertenceClass().PExisteExame(idPaciente));
            paciente.ID = idPaciente;
            paciente.PDeleteByID();
            medico.MDeleteByID(idMedico);
        }

        // D3 pela camada de dados, com exames de dois pacientes e de dois médicos: FN e FP ficam cada
        // um na sua coluna, o Fast Threshold parte do exame mais recente, e as consultas sem parâmetro
        // leem o exame e o paciente que a instância guarda
        [Fact]
        public void ExameConsultasLeemOExameDaInstancia()
        {
            // Two doctors and two patients with fichas ficha and ficha + 1; the exams of patient i
            // are recorded under doctor i.
            var medicos = new[] { Unico("Dr. Davi"), Unico("Dra. Bia") };
            var paciente = new PacienteClass();
            int ficha = NovaFicha(paciente);
            var idPacientes = new int[2];
            for (int i = 0; i < 2; i++)
            {
                new MedicoClass { Nome = medicos[i], CRM = "888-PE" }.MInsert();
                string nome = Unico("Ana");
                paciente.PInsert(nome, new DateTime(1960, 1, 2), "11122233344", ficha + i, 64);
                idPacientes[i] = paciente.PSelectUnderCondition(nome).Single().ID;
            }
            var dados = new ExameDataClass();
            var data = new DateTime(2024, 3, 5, 10, 30, 0);
            // Every call uses the same date and settings and differs only in the patient and
            // doctor index and the single stored point.
            Action<int, string> gravar = (i, ponto) => dados.EInsert(medicos[i], idPacientes[i], data, data, "Central 30°",
                "Full Threshold", "Olho Direito", "S", "III", "Branco", "Central", "32", "1/10", 1.25, -0.25, 90, 3, data,
                "1/10", "2/10", "3/10", 76, "1.5", -2.5, 3.25, 1.5, 2.75, "Branco", 64, "Normal", "", "", new List<string> { ponto });
            gravar(0, "30");
            gravar(1, "28");
            // Patient 1 gets two exams, the second with point "26"; its highest exam ID is taken
            // as the latest, and the Fast Threshold lookup must return "26", not "28".
            gravar(1, "26");
            // The parameterless queries below depend on ID and IDPaciente being set on the
            // instance before they run.
            dados.ID = dados.ESelectExameByIDPaciente(idPacientes[1]).Max(e => e.ID);
            dados.IDPaciente = idPacientes[1];

            var lido = dados.ESelectByIDExame(dados.ID);
            Assert.Equal(new[] { "2/10", "3/10" }, new[] { lido.FN, lido.FP });
            Assert.Equal(new[] { "26" }, dados.ELastExaminationToFastThreshold(idPacientes[1], "Central 30°", "Full Threshold", "Olho Direito"));
            Assert.Equal(dados.ID, dados.ESelectID());
            Assert.Equal(-0.25, dados.ESelectRxCil());
            Assert.Equal(medicos[1], dados.ESelectNomeResponsavel());
            // Patient 1 was inserted with ficha + 1, so that is the ficha found through the
            // instance's IDPaciente.
            Assert.Equal(ficha + 1, dados.ESelectNumFichaByPacienteID());
            Assert.False(dados.ECanDeletePaciente());
            // This call only has to complete without throwing; its result is not checked.
            dados.ESelectExame();

            for (int i = 0; i < 2; i++)
            {
                // Each patient's exams are deleted before the patient; the doctor is then deleted
                // by looking up its ID from the name.
                foreach (var exame in dados.ESelectExameByIDPaciente(idPacientes[i]))
                    dados.EDeleteByID(exame.ID);
                paciente.ID = idPacientes[i];
                paciente.PDeleteByID();
                new MedicoClass().MDeleteByID(new MedicoClass().MSelectMedicoIDByName(medicos[i]));
            }
        }

        // D4: dados da clínica com logotipo: gravar (ou atualizar o registro único), atualizar e ler
        [Fact]
        public void ClinicaGravaAtualizaELeComLogo()
        {
            var clinica = new DadosClinicaClass();
            // The clinic record is kept as a single row: update it when one exists, otherwise
            // insert it, so the test runs on an empty or a filled table.
            if (clinica.DCanUpdateDadosClinica())
                clinica.DUpdateAllData("Clínica", "Rua A, 1", "1111-1111", "Recife/PE", new byte[] { 1, 2 });
            else
                clinica.DInsert("Clínica", "Rua A, 1", "1111-1111", "Recife/PE", new byte[] { 1, 2 });
            Assert.True(clinica.DCanUpdateDadosClinica());

            // Six bytes including 0 and 255, so the round trip shows the logo comes back byte for
            // byte.
            var logo = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0, 255 };
            clinica.DUpdateAllData("Clínica Olhar", "Av. Boa Vista, 20", "3333-4444", "Recife/PE", logo);
            var registro = clinica.CarregarRegistro();
            Assert.Equal("Clínica Olhar", registro.NOME);
            // LOGOCLINICA is turned into an array with ToArray before it is compared with the byte
            // array.
            Assert.Equal(logo, registro.LOGOCLINICA.ToArray());
            // DSelectEnderecoField must list exactly the updated address, which also shows that no
            // second clinic row exists.
            Assert.Equal(new[] { "Av. Boa Vista, 20" }, clinica.DSelectEnderecoField());
        }
    }
}
