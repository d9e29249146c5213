using System;
using System.Drawing;
using BRIRAVAN.Misc;
using Xunit;

namespace BRIRAVAN.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ColorsScheme_PanelColoursRaiseOneEventAndSetTextByBrightness()
        {
            ColorsScheme scheme = new ColorsScheme();
            int raised = 0;
            scheme.Color_Changed += (s, e) => raised++;

            scheme.SetColorsScheme(new Color[] { Color.FromArgb(1, 2, 3), Color.FromArgb(250, 250, 240) });

            Assert.Equal(1, raised);
            Assert.Equal(Color.FromArgb(1, 2, 3), scheme.GetColor(ColorsScheme.TOP_PANEL));
            Assert.Equal(Color.White, scheme.GetColor(ColorsScheme.TOP_TEXT));
            Assert.Equal(Color.Black, scheme.GetColor(ColorsScheme.FRONT_TEXT));

            scheme.SetColorsScheme(new Color[] { Color.FromArgb(1, 2, 3) });
            Assert.Equal(1, raised);
        }
    }
}
