using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// A picture box that works as an image button. It shows one image normally, others while the
    /// mouse is over it or presses it, and can blink between two images.
    /// </summary>
    [Designer(typeof(PictureBoxButtonDesigner))]
    public class PictureBoxButton : System.Windows.Forms.PictureBox
    {
        #region Fields
        private string strNormalImage = string.Empty;
        private string strBlinkImage = string.Empty;
        private string strMouseOverImage = string.Empty;
        private string strMousePressImage = string.Empty;
        private Image imgNormal;
        private Image imgBlink;
        private Image imgMouseOver;
        private Image imgMousePress;
        /// <summary>
        /// Whether the blink image is the one shown now.
        /// </summary>
        private bool blnBlinkShown;
        /// <summary>
        /// Whether the mouse is over the button, which holds the blinking.
        /// </summary>
        private bool blnMouseOver;
        private System.Windows.Forms.Timer tmrBlink;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PictureBoxButton"/> class.
        /// </summary>
        public PictureBoxButton()
        {
            this.tmrBlink = new System.Windows.Forms.Timer();
            this.tmrBlink.Interval = 500;
            this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
        }

        #region Properties
        /// <summary>
        /// Gets or sets the image file path which is used as default image.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets the image file path which is used as default image.")]
        public string NormalImage
        {
            get
            {
                return this.strNormalImage;
            }
            set
            {
                this.strNormalImage = value;
                this.imgNormal = LoadImage(value);
                this.Image = this.imgNormal;
            }
        }

        /// <summary>
        /// Gets or sets the blink image file path.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets the blink image file path.")]
        public string BlinkImage
        {
            get
            {
                return this.strBlinkImage;
            }
            set
            {
                this.strBlinkImage = value;
                this.imgBlink = LoadImage(value);
            }
        }

        /// <summary>
        /// Gets or sets the image file path applied on mouseover.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets the image file path applied on mouseover.")]
        public string MouseOverImage
        {
            get
            {
                return this.strMouseOverImage;
            }
            set
            {
                this.strMouseOverImage = value;
                this.imgMouseOver = LoadImage(value);
            }
        }

        /// <summary>
        /// Gets or sets the image file path applied on mouse press.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets the image file path applied on mouse press.")]
        public string MousePressImage
        {
            get
            {
                return this.strMousePressImage;
            }
            set
            {
                this.strMousePressImage = value;
                this.imgMousePress = LoadImage(value);
            }
        }

        /// <summary>
        /// Gets or sets value which indicates whether to blink the image or not.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets value which indicates whether to blink the image or not.")]
        public bool IsImageBlink
        {
            get
            {
                return this.tmrBlink.Enabled;
            }
            set
            {
                // Blinking starts and stops on the normal image.
                this.blnBlinkShown = false;
                this.tmrBlink.Enabled = value;
                this.Image = this.imgNormal;
            }
        }

        /// <summary>
        /// Gets or sets the interval between the blinking image, in milliseconds.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets the interval between the blinking image.")]
        public int Interval
        {
            get
            {
                return this.tmrBlink.Interval;
            }
            set
            {
                this.tmrBlink.Interval = value;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Shows the mouse over image.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.blnMouseOver = true;
            this.Image = this.imgMouseOver;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Shows the normal image again.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.blnMouseOver = false;
            this.Image = this.imgNormal;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Shows the mouse press image while the left button is down.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Image = this.imgMousePress;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Shows the mouse over image again, or the normal image if the mouse is outside.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Image = this.ClientRectangle.Contains(e.Location) ? this.imgMouseOver : this.imgNormal;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Alternates the normal and the blink image while the mouse is not over the button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            if (!this.blnMouseOver)
            {
                this.blnBlinkShown = !this.blnBlinkShown;
                this.Image = this.blnBlinkShown ? this.imgBlink : this.imgNormal;
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Loads the image of a file path.
        /// </summary>
        /// <param name="path">Image file path.</param>
        /// <returns>The image, or null for an empty path.</returns>
        private static Image LoadImage(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            return Image.FromFile(path);
        }

        /// <summary>
        /// Stops the blink timer and disposes the control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.tmrBlink.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
