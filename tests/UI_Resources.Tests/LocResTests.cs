using System.Globalization;
using UI_Main.Resources;
using Xunit;

namespace UI_Resources.Tests {
    public class LocResTests {
        [Fact]
        public void TypedPropertiesReadTheResxAndFormat() {
            Assert.Equal("Add", LocRes.ADD);
            Assert.Equal("Signature version: 1.2.3", string.Format(LocRes.IDS_AV_SIGNATURE_VERSION_FMT, "1.2.3"));
        }

        [Fact]
        public void AppIsA16By16Icon() {
            var icon = LocRes.App;
            Assert.Equal(16, icon.Width);
            Assert.Equal(16, icon.Height);
        }

        [Fact]
        public void CultureWithoutResourcesFallsBackToNeutral() {
            var previous = LocRes.Culture;
            try {
                LocRes.Culture = new CultureInfo("fr-FR");
                Assert.Equal("Firewall", LocRes.FIREWALL);
            } finally {
                LocRes.Culture = previous;
            }
        }

        [Fact]
        public void UnknownNameHasNoString() {
            Assert.Null(LocRes.ResourceManager.GetString("NO_SUCH_KEY", LocRes.Culture));
        }
    }
}
