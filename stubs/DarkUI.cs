// Stand-in for the DarkUI library (dark WinForms controls, not served by any registry):
// only what the plug-in uses, thin subclasses of the WinForms controls with dark colours
// set in their constructors and no painting code of their own.
using DarkUI.Config;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DarkUI.Config
{
    public static class Colors
    {
        public static Color GreyBackground => Color.FromArgb(60, 63, 65);

        public static Color BlueBackground => Color.FromArgb(66, 77, 95);
    }
}

namespace DarkUI.Controls
{
    public class DarkButton : Button
    {
        public DarkButton()
        {
            BackColor = Colors.GreyBackground;
            ForeColor = Color.Gainsboro;
        }

        // DarkUI paints its buttons with their own padding: kept out of the WinForms text area, which it would clip
        public new Padding Padding { get; set; }
    }

    public class DarkLabel : Label
    {
        public DarkLabel()
        {
            ForeColor = Color.Gainsboro;
        }
    }

    public class DarkTextBox : TextBox
    {
        public DarkTextBox()
        {
            BackColor = Colors.GreyBackground;
            ForeColor = Color.Gainsboro;
        }
    }

    public class DarkTabPage : TabPage
    {
        public DarkTabPage()
        {
            BackColor = Colors.GreyBackground;
        }

        public Color TabInactiveBackColor { get; set; }
    }

    public class DarkTabControl : TabControl
    {
        public enum ImageMode
        {
            FugueIconSet
        }

        // the stand-in does not animate: these are kept, not used
        public bool Animate { get; set; }

        public int AnimationSpeed { get; set; }

        public int AnimationStep { get; set; }

        public ImageMode ImageSet { get; set; }

        public new IList<DarkTabPage> TabPages => base.TabPages.Cast<DarkTabPage>().ToList();
    }
}

namespace DarkUI.Forms
{
    public enum DarkDialogButton
    {
        Ok
    }

    public class DarkForm : Form
    {
        public DarkForm()
        {
            BackColor = Colors.GreyBackground;
            ForeColor = Color.Gainsboro;
        }

        public Color DarkTitleBarColor { get; set; }

        public Color BorderColor { get; set; }
    }

    // a modal error box with the text and an OK button
    public class DarkMessageBox : DarkForm
    {
        private DarkMessageBox(string text, string caption)
        {
            var ok = new Controls.DarkButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            Text = caption;
            ClientSize = new Size(420, 130);
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = ok;
            Controls.Add(new Controls.DarkLabel { Text = text, Dock = DockStyle.Fill, Padding = new Padding(10) });
            Controls.Add(new PictureBox { Image = SystemIcons.Error.ToBitmap(), Dock = DockStyle.Left, Width = 52, SizeMode = PictureBoxSizeMode.CenterImage });
            Controls.Add(ok);
        }

        public static DialogResult ShowError(string text, string caption, DarkDialogButton buttons = DarkDialogButton.Ok)
        {
            using (var box = new DarkMessageBox(text, caption))
            {
                return box.ShowDialog();
            }
        }
    }
}

namespace DarkUI.Docking
{
    public class DarkDocument : UserControl
    {
        public DarkDocument()
        {
            BackColor = Colors.GreyBackground;
        }

        // the panel this document is docked in, null once closed
        public DarkDockPanel DockPanel { get; internal set; }

        public void Close()
        {
            DockPanel?.RemoveContent(this);
        }
    }

    public class DarkToolWindow : UserControl
    {
    }

    // the host's panel that documents are docked in, the newest in front
    public class DarkDockPanel : Panel
    {
        public void AddContent(DarkDocument document)
        {
            document.DockPanel = this;
            document.Dock = DockStyle.Fill;
            Controls.Add(document);
            document.BringToFront();
        }

        public void RemoveContent(DarkDocument document)
        {
            Controls.Remove(document);
            document.DockPanel = null;
        }
    }
}
