using DataAccessLayer;
using Xunit;

namespace Evsalia.Tests
{
    public class TraducaoTests
    {
        // D5: tradução na língua atual, de uma língua para outra, e comparação em todas as línguas
        [Fact]
        public void TraduzEComparaEmTodasAsLinguas()
        {
            var dict = new EvsaliaDictionary("English");
            Assert.Equal("Right Eye", dict.getTranslation("Olho Direito"));
            Assert.Equal("Ojo Derecho", dict.getTranslation("Español", "Right Eye"));
            Assert.True(dict.compareAtEveryLanguage("Ojo Derecho", "Olho Direito"));
            Assert.False(dict.compareAtEveryLanguage("Left Eye", "Olho Direito"));
            Assert.Equal("\nCheck the cables and the device is connected", dict.getTranslation("\nVerifique os cabos e se o dispositivo está conectado"));
            Assert.Equal("\nVerifique los cables y si el dispositivo está conectado", dict.getTranslation("Español", "\nVerifique os cabos e se o dispositivo está conectado"));
            // o falso negativo não leva o rótulo do falso positivo; "sem comunicação" tem texto em espanhol
            Assert.Equal(new[] { "False Negative", "False Negative:" }, new[] { dict.getTranslation("Falso Negativo"), dict.getTranslation("Falso Negativo:") });
            Assert.Equal("SIN COMUNICACIÓN", dict.getTranslation("Español", "SEM COMUNICAÇÃO"));
        }
    }
}
