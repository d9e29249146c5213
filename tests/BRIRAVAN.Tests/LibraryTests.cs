/*
 * Checks two library classes: ColorsScheme, where setting panel colours raises Color_Changed once
 * and derives text colours from panel brightness, and NumericBox, whose shown text after Init
 * follows the bound VIO's flags and whose ReadOnly state keeps its inner control disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRAVAN.Box;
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

            // The first colour, near black, becomes TOP_PANEL and so gets white TOP_TEXT; the
            // second, near white, yields black FRONT_TEXT.
            scheme.SetColorsScheme(new Color[] { Color.FromArgb(1, 2, 3), Color.FromArgb(250, 250, 240) });

            Assert.Equal(1, raised);
            Assert.Equal(Color.FromArgb(1, 2, 3), scheme.GetColor(ColorsScheme.TOP_PANEL));
            Assert.Equal(Color.White, scheme.GetColor(ColorsScheme.TOP_TEXT));
            Assert.Equal(Color.Black, scheme.GetColor(ColorsScheme.FRONT_TEXT));

            // A one-colour array raises no further Color_Changed, so the counter stays at 1.
            scheme.SetColorsScheme(new Color[] { Color.FromArgb(1, 2, 3) });
            Assert.Equal(1, raised);
        }

        [Fact]
        public void NumericBox_InfinityFollowsEachVioAndReadOnlyStaysLocked()
        {
            VIOS vios = new VIOS("Test");
            vios.Add("I\0WORD\00X030001\0\"i\"\0\"\"\0RW\0UDEC|D1|INFIN\00\0100");
            VIO infinite = vios.Last;
            vios.Add("P\0WORD\00X030002\0\"p\"\0\"\"\0RW\0UDEC|D1\00\0100");
            VIO plain = vios.Last;
            // Both VIOs request 100, so Init shows each at the maximum the comments below refer
            // to.
            infinite._ReqValue = plain._ReqValue = 100;
            using (Form form = new Form())
            {
                NumericBox box = new NumericBox();
                form.Controls.Add(box);
                form.Show();
                // The box's first child is the inner text control whose Text and Enabled the
                // assertions read.
                Control inner = box.Controls[0];

                // The maximum of an infinity VIO with a decimal place shows as dashes.
                box.Init(infinite);
                Assert.Equal("--" + cVal.DotSymbol + "-", inner.Text);
                // A VIO without the flag, bound next, shows its maximum and stays without it.
                box.Init(plain);
                Assert.Equal("100" + cVal.DotSymbol + "0", inner.Text);
                Assert.Equal(0u, plain.Param & 0x08000000u);

                // ReadOnly set before a rebind must survive Init and then an Enabled false/true
                // cycle, leaving the inner control disabled each time.
                box.ReadOnly = true;
                box.Init(plain);
                Assert.False(inner.Enabled);
                box.Enabled = false;
                box.Enabled = true;
                Assert.False(inner.Enabled);
            }
        }
    }
}
