/*
 * Reads settings through the UBIniSettings getters and changes one key with Parametros.UpdateIni,
 * restoring the file afterwards. It then checks that a line holding only a key yields an empty
 * value.
 */
using System;
using System.IO;
using BusinessLogicLayer;
using Xunit;

namespace Evsalia.Tests
{
    public class ConfiguracaoTests
    {
        // S1: o arquivo de configurações lido pelos getters e alterado por UpdateIni
        [Fact]
        public void LeEAlteraOArquivoDeConfiguracoes()
        {
            var ub = new UBIniSettings();
            Assert.Equal('D', ub.IGetEye());
            Assert.Equal(0, ub.IGetFirstStage());
            Assert.Equal(1, ub.IGetFocusEqNumber());
            Assert.Equal(new DateTime(2024, 1, 1), ub.IGetLastAcess());
            // The original text is kept so the finally block restores the shared settings file
            // even when an assertion fails.
            string original = File.ReadAllText(Parametros.PathFile);
            try
            {
                Assert.True(Parametros.UpdateIni("StimulusTime", "150"));
                // The same ub instance returns the updated value, so the getter reflects the file
                // change without a new instance.
                Assert.Equal(150, ub.IGetStimulusTime());
            }
            finally { File.WriteAllText(Parametros.PathFile, original); }

            // Uma linha só com a chave dá valor vazio
            string soChave = Path.GetTempFileName();
            // A key with no separator and no value.
            File.WriteAllText(soChave, "Database\n");
            Assert.Equal("", Parametros.SearchValue("Database", soChave));
            File.Delete(soChave);
        }
    }
}
