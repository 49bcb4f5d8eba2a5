using System.Drawing;
using System.Windows.Forms;
using DordaTro.Common;

namespace DordaTro.SqlPythia
{
    /// <summary>
    /// The splash picture with the program's name and version: shown while the program starts,
    /// and as the About box, which closes on a click or a key.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
            : this(false)
        {
        }

        public SplashScreen(bool about)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = about;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 240);
            BackgroundImage = SqlPythiaResources.Splash;
            BackgroundImageLayout = ImageLayout.Stretch;

            var label = new Label
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 14f, FontStyle.Bold),
                Text = string.Format("SQL Pythia {0}", Parameters.ApplicationVersion)
            };
            Controls.Add(label);

            if (about)
            {
                Text = "About " + Program.Name;
                KeyPreview = true;
                KeyDown += delegate { Close(); };
                label.Click += delegate { Close(); };
            }
        }
    }
}
