/*
 * Exercises BackupRestore against the live database. A uniquely named doctor is inserted and a
 * backup is written into a fresh temp folder. The doctor is then deleted, and a restore from that
 * folder must bring its ID back. Restoring from an empty subfolder must throw and leave the data
 * as it was.
 */
using System;
using System.IO;
using System.Linq;
using BakcupRestoreTool;
using BusinessLogicLayer;
using Xunit;

namespace Evsalia.Tests
{
    public class BackupTests
    {
        // W1, W2: backup na pasta escolhida, médico excluído, restauração da mesma pasta
        [Fact]
        public void BackupERestauracaoTrazemODadoDeVolta()
        {
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            var medico = new MedicoClass { Nome = "Dr. Backup " + Guid.NewGuid().ToString("N").Substring(0, 8), CRM = "11111-SP" };
            medico.MInsert();
            int id = medico.MSelectMedicoIDByName(medico.Nome);

            new BackupRestore().Backup(pasta);
            // Backup must leave exactly one file in the chosen folder; none, or more than one,
            // fails the check.
            Assert.Single(Directory.GetFiles(pasta));
            medico.MDeleteByID(id);
            Assert.DoesNotContain(id, medico.MSelectIDField());

            new BackupRestore().Restore(pasta);
            Assert.Contains(id, medico.MSelectIDField());

            // Sem backup na pasta a restauração falha e os dados ficam.
            string vazia = Path.Combine(pasta, "vazia");
            Directory.CreateDirectory(vazia);
            Assert.Throws<InvalidOperationException>(() => new BackupRestore().Restore(vazia));
            Assert.Contains(id, medico.MSelectIDField());
            medico.MDeleteByID(id);
        }
    }
}
