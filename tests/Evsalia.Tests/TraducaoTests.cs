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
        }
    }
}
