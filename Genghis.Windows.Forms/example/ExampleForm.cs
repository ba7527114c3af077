using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genghis.Windows.Forms.Example
{
    /// <summary>
    /// Shows a FileList, a MultiDirectionProgressBar and a PictureBoxButton that steps the bar.
    /// </summary>
    public class ExampleForm : System.Windows.Forms.Form
    {
        private FileList fileList;
        private MultiDirectionProgressBar progressBar;
        private PictureBoxButton pictureBoxButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExampleForm"/> class.
        /// </summary>
        /// <param name="args">The folder to list, then the normal, mouse over, mouse press and
        /// blink image files of the button.</param>
        public ExampleForm(string[] args)
        {
            this.fileList = new FileList();
            this.fileList.Location = new Point(8, 8);
            this.fileList.BasePath = args[0];
            this.fileList.FileChanged += new FileList.FileChangeEventHandler(this.fileList_FileChanged);

            this.progressBar = new MultiDirectionProgressBar();
            this.progressBar.Location = new Point(8, 190);
            this.progressBar.Style = MultiDirectionProgressBar.ProgressBarStyle.Gradient;
            this.progressBar.GradientStartColor = Color.LightGreen;
            this.progressBar.GradientEndColor = Color.DarkGreen;

            this.pictureBoxButton = new PictureBoxButton();
            this.pictureBoxButton.Location = new Point(200, 190);
            this.pictureBoxButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxButton.NormalImage = args[1];
            this.pictureBoxButton.MouseOverImage = args[2];
            this.pictureBoxButton.MousePressImage = args[3];
            this.pictureBoxButton.BlinkImage = args[4];
            this.pictureBoxButton.IsImageBlink = true;
            this.pictureBoxButton.Click += new EventHandler(this.pictureBoxButton_Click);

            this.Controls.AddRange(new Control[] { this.fileList, this.progressBar, this.pictureBoxButton });
            this.ClientSize = new Size(300, 230);
            this.Text = "Genghis Example";
        }

        /// <summary>
        /// Shows the selected file in the title bar.
        /// </summary>
        private void fileList_FileChanged(object sender, EventArgs e)
        {
            this.Text = this.fileList.SelectedFile.FullPath;
        }

        /// <summary>
        /// Steps the progress bar.
        /// </summary>
        private void pictureBoxButton_Click(object sender, EventArgs e)
        {
            this.progressBar.PerformStep();
        }

        /// <summary>
        /// Entry point: GenghisExample folder normal.png over.png press.png blink.png
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new ExampleForm(args));
        }
    }
}
