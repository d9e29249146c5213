/*
 * Builds a borderless, topmost window at the mouse pointer and stacks one 22-pixel Label per item
 * from the top down. All labels get the width of the widest text, and the window is sized to fit
 * around them. A click on any label, the title included, hides the menu, raises ItemClicked with
 * that Label as sender and then closes the form. Losing activation closes it without raising
 * anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRAVAN.Panels
{
    /// <summary>
    /// Pop-up menu at the mouse pointer. Item 0 is the title; every item is a Label whose Tag is
    /// its index, handed to ItemClicked as sender. The menu closes after a click or when it loses
    /// the focus.
    /// </summary>
    public class CustomMenuForm : Form
    {
        public delegate void EventHandlerDelegate(object sender, EventArgs e);
        public event EventHandlerDelegate ItemClicked = delegate { };

        public CustomMenuForm(string[] items)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.FromArgb(100, 120, 140);
            Padding = new Padding(1);
            Location = Cursor.Position;

            // y starts at 1 to leave room for the 1-pixel padding border, and w never drops below
            // 120.
            int y = 1, w = 120;
            Font font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, 238);
            for (int i = 0; i < items.Length; i++)
            {
                Label l = new Label();
                l.Tag = i;
                l.Text = items[i];
                l.UseMnemonic = false;
                l.Font = i == 0 ? new Font(font, FontStyle.Bold) : font;
                l.ForeColor = i == 0 ? Color.White : Color.Black;
                l.BackColor = i == 0 ? Color.FromArgb(100, 120, 140) : Color.FromArgb(210, 220, 230);
                l.TextAlign = ContentAlignment.MiddleLeft;
                l.Location = new Point(1, y);
                l.Height = 22;
                // Each item asks for its text width plus 16, and a null item is measured as "".
                // For example, a 150-pixel text gives w = 166, and every label is later set to
                // that width.
                w = Math.Max(w, TextRenderer.MeasureText(items[i] ?? "", l.Font).Width + 16);
                if (i > 0)
                {
                    l.Cursor = Cursors.Hand;
                    l.MouseEnter += (s, e) => ((Label)s).BackColor = Color.FromArgb(224, 224, 224);
                    l.MouseLeave += (s, e) => ((Label)s).BackColor = Color.FromArgb(210, 220, 230);
                }
                // The title (Tag 0) gets this handler too, so a title click still reaches
                // ItemClicked and closes the menu; handlers that only want items must skip Tag 0.
                l.Click += Item_Click;
                Controls.Add(l);
                y += 22;
            }
            foreach (Control c in Controls) c.Width = w;
            // The extra 2 and 1 pixels keep the padding border visible. For example, three items
            // end with y = 67, so the client height is 68.
            ClientSize = new Size(w + 2, y + 1);
            Deactivate += (s, e) => Close();
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // The menu is hidden before the handler runs and is closed only after the handler
            // returns.
            Hide();
            ItemClicked(sender, e);
            Close();
        }
    }
}
