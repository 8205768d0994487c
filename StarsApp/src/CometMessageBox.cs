using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>Choices of the program's message boxes.</summary>
    public static class CometControlSchema
    {
        public enum CometMessageBoxButtons
        {
            OK
        }

        public enum CometMessageBoxIcon
        {
            Error
        }
    }

    /// <summary>
    /// The program's message boxes: Show asks and waits like MessageBox; ToastShow shows a short
    /// note with an image at the bottom right of the screen that goes away by itself.
    /// </summary>
    public static class CometMessageBox
    {
        public static DialogResult Show(string title, string text, CometControlSchema.CometMessageBoxButtons buttons, CometControlSchema.CometMessageBoxIcon icon)
        {
            // Each choice has the name of its MessageBox counterpart.
            return MessageBox.Show(text, title,
                (MessageBoxButtons)System.Enum.Parse(typeof(MessageBoxButtons), buttons.ToString()),
                (MessageBoxIcon)System.Enum.Parse(typeof(MessageBoxIcon), icon.ToString()));
        }

        /// <summary>Shows <paramref name="text"/> for <paramref name="milliseconds"/>, without taking the focus.</summary>
        public static void ToastShow(string text, Image image, int milliseconds)
        {
            var toast = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                BackColor = SystemColors.Info,
                Size = new Size(260, 56)
            };
            toast.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.InfoText });
            if (image != null)
                toast.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Left, Width = 56, SizeMode = PictureBoxSizeMode.CenterImage });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            toast.Location = new Point(area.Right - toast.Width - 12, area.Bottom - toast.Height - 12);
            var timer = new Timer { Interval = milliseconds };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                toast.Close();
            };
            toast.Shown += (s, e) => timer.Start();
            toast.Show();
        }
    }
}
