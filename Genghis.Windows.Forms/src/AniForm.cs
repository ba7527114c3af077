using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// A form that fades into view when it is shown and out of view before it closes. It has no
    /// window frame and draws its own border.
    /// </summary>
    public class AniForm : System.Windows.Forms.Form
    {
        #region Fields
        private BorderStyle enmBorderStyle = BorderStyle.None;
        /// <summary>
        /// Change of the opacity on each tick: positive while fading in, negative while fading
        /// out.
        /// </summary>
        private double dblOpacityStep;
        private System.Windows.Forms.Timer tmrAnimation;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AniForm"/> class.
        /// </summary>
        public AniForm()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.tmrAnimation = new System.Windows.Forms.Timer();
            // Ten steps of 30 ms bring the form into view in about a third of a second.
            this.tmrAnimation.Interval = 30;
            this.tmrAnimation.Tick += new System.EventHandler(this.tmrAnimation_Tick);
        }

        #region Properties
        /// <summary>
        /// Gets or sets the border drawn inside the client area.
        /// </summary>
        [Category("Appearance")]
        [Description("Determines the border drawn inside the client area.")]
        [DefaultValue(BorderStyle.None)]
        public BorderStyle BorderStyle
        {
            get
            {
                return this.enmBorderStyle;
            }
            set
            {
                this.enmBorderStyle = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Shows the form at its start position and fades it into view.
        /// </summary>
        public void Animate()
        {
            this.dblOpacityStep = 0.1;
            this.Opacity = 0;
            this.Show();
            this.tmrAnimation.Start();
        }

        /// <summary>
        /// Fades the form out of view and then closes it.
        /// </summary>
        public void RequestClose()
        {
            this.dblOpacityStep = -0.1;
            this.tmrAnimation.Start();
        }

        /// <summary>
        /// Draws the border.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.enmBorderStyle == BorderStyle.Menu)
            {
                ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, Border3DStyle.Raised);
            }
        }

        /// <summary>
        /// Stops the animation timer and disposes the form.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.tmrAnimation.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events
        /// <summary>
        /// Moves the opacity one step, and ends the animation when it is fully in or out of view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrAnimation_Tick(object sender, EventArgs e)
        {
            double opacity = this.Opacity + this.dblOpacityStep;
            if (opacity >= 1)
            {
                this.tmrAnimation.Stop();
                this.Opacity = 1;
            }
            else if (opacity <= 0)
            {
                this.tmrAnimation.Stop();
                this.Close();
            }
            else
            {
                this.Opacity = opacity;
            }
        }
        #endregion
    }
}
