using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using System.ComponentModel;

namespace Genghis.Windows.Forms
{
	/// <summary>
	/// Summary description for MultiDirectionProgressbar.
	/// </summary>
    [ToolboxBitmapAttribute(typeof(resfinder), "genghis.MultiDirectionProgressBar.MultiDirectionProgressBar.ico")]
    [DesignerAttribute(typeof(MultiDirectionProgressBarDesigner))]
    [DefaultEvent("Click")]
	public class MultiDirectionProgressBar : System.Windows.Forms.UserControl
	{

		#region Enumerators

        /// <summary>
        /// Enumerator for the Direction specifier of the control
        /// </summary>
        public enum DirectionSpecifier
        {
            ///<summary>
            ///Fills from left to right
            ///</summary>
            LeftToRight,

            ///<summary>
            ///Fills from right to left
            ///</summary>
            RightToLeft,

            ///<summary>
            ///Fills from top to bottom
            ///</summary>
            TopToBottom,

            ///<summary>
            ///Fills from bottom to top
            ///</summary>
            BottomToTop
        }

        /// <summary>
        /// Enumerator for the various types of Progress Bars
        /// </summary>
        public enum ProgressBarStyle 
            {
            ///<summary>
            ///Fills the control in individual blocks
            ///</summary>
            Bars,

            ///<summary>
            ///Fills the control in a continuos fashion(default behaviour of progressbar)
            ///</summary>
            Continuos,

            ///<summary>
            ///Fills with a gradient
            ///</summary>
            Gradient,

            ///<summary>
            /// Fills with the selected image 
            ///</summary>
            Image
            }

        /// <summary>
        /// Enumerator for the various types of Progress Text Display
        /// </summary>
        public enum ProgressTextType
            {

            ///<summary>
            ///Shows the current value
            ///</summary>
            Value,

            ///<summary>
            ///Shows the current percentage
            ///</summary>
            Percentage
            }

		#endregion

		#region "Public Property"

        ///<summary>
        ///Gets or sets the direction in which the ProgressBar will move. Four Directions are available i.e. RightToLeft, LeftToRight, TopToBottom and BottomToTop
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the direction in which the ProgressBar will move. Four Directions are available i.e. RightToLeft, LeftToRight, TopToBottom and BottomToTop")]
        public DirectionSpecifier Direction
        {
            set
            {
                // Changing this does not repaint. The new direction appears on the next paint, for
                // example after Value changes or the control is resized. Style, colors and image
                // behave the same way.
                this._direction = value;
            }
            get
            {
                return this._direction;
            }
        }

        ///<summary>
        ///Gets or sets the current display style of the progress text  Possible types are Value or Percentage
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the current display style of the progress text  Possible types are Value or Percentage")]
        public ProgressTextType DisplayProgressTextType
        {
            set
            {
                this._displayProgressTextType = value;
            }
            get
            {
                return this._displayProgressTextType;
            }
        }

        ///<summary>
        ///Gets or sets a value indicating whether the text(value or percentage) is displayed
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets a value indicating whether the text(value or percentage) is displayed")]
        public bool DisplayProgressText
        {
            set
            {
                this._displayProgressText = value;
            }
            get
            {
                return this._displayProgressText;
            }
        }

        ///<summary>
        ///Gets or sets the color of the Progress status
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Layout"),
        Description("Gets or sets the color of the Progress status")]
        public Color FillColor
        {
            set
            {
                this._fillColor = value;
            }
            get
            {
                return this._fillColor;
            }
        }

        ///<summary>
        ///Gets or sets the End color of the Progress status if the Style selected is Gradient
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the End color of the Progress status if the Style selected is Gradient")]
        public Color GradientEndColor
        {
            set
            {
                this._gradientEndColor = value;
            }
            get
            {
                return this._gradientEndColor;
            }
        }

        ///<summary>
        ///Gets or sets the Start color of the Progress status if the Style selected is Gradient
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the Start color of the Progress status if the Style selected is Gradient")]
        public Color GradientStartColor
        {
            set
            {
                this._gradientStartColor = value;
            }
            get
            {
                return this._gradientStartColor;
            }
        }

        ///<summary>
        ///Gets or sets the minimum value of the range of the control
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the minimum value of the range of the control")]
        public int Minimum
        {
            get
            {
                return this._minValue;
            }
            set
            {
                // In design mode a negative value throws. At runtime it is ignored and the
                // previous value stays. Zero is accepted in both cases. Maximum and Step follow
                // the same rule.
                if (this.DesignMode)
                {
                    if (!this.CheckNegativeValue(value, true))
                        this._minValue = value;
                }
                else
                {
                    if (!this.CheckNegativeValue(value, false))
                        this._minValue = value;
                }

                // This keeps Maximum at or above Minimum when Minimum grows past it. Setting
                // Minimum to 150 while Maximum is 100 raises Maximum to 150. Value is raised the
                // same way, so that it stays inside the range.
                if (value > this._maxValue)
                this._maxValue = value;
                if (this._iValue < this._minValue)
                    this._iValue = this._minValue;
            }
        }

        ///<summary>
        ///Gets or sets the maximum value of the range of the control
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the maximum value of the range of the control")]
        public int Maximum
        {
            set
            {
                if (this.DesignMode)
                {
                    if (!this.CheckNegativeValue(value, true))
                        this._maxValue = value;
                }
                else
                {
                    if (!this.CheckNegativeValue(value, false))
                        this._maxValue = value;
                }

                // Minimum and Value are lowered to a Maximum set below them, so that Value stays
                // inside the range.
                if (this._minValue > this._maxValue)
                    this._minValue = this._maxValue;
                if (this._iValue > this._maxValue)
                    this._iValue = this._maxValue;
            }
            get
            {
                return this._maxValue;
            }
        }

        ///<summary>
        ///Gets or Sets the Image to fill the progressbar with that particular image if Style is specified as Image
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or Sets the Image to fill the progressbar with that particular image if Style is specified as Image")]
        public Image ProgressImage
        {
            set
            {
                this._progressImage = value;
            }
            get
            {
                return this._progressImage;
            }
        }

        ///<summary>
        ///Gets or sets the style of the ProgressBar. Four ProgressBar styles present  i.e. Continuous, Bars, Image and Gradient
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the style of the ProgressBar. Four ProgressBar styles present i.e. Continuous, Bars, Image and Gradient")]
        public ProgressBarStyle Style
        {
            set
            {
                this._progressBarStyle = value;
            }
            get
            {
                return this._progressBarStyle;
            }
        }

        ///<summary>
        ///Gets or sets the amount by which a call to the PerformStep method increases the current position of the progress bar
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the amount by which a call to the PerformStep method increases the current position of the progress bar")]
        public int Step
        {
            get
            {
                return this._step;
            }
            set
            {
                if (this.DesignMode)
                {
                    if (!this.CheckNegativeValue(value, true))
                        this._step = value;
                }
                else
                {
                    if (!this.CheckNegativeValue(value, false))
                        this._step = value;
                }
            }
        }

        ///<summary>
        ///Gets or sets the current position of the progress bar.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"),
        Description("Gets or sets the current position of the progress bar.")]
        public int Value
        {
            get
            {
                return this._iValue;
            }
            set
            {
                try
                {
                    if (this.DesignMode)
                    {
                        if (!this.CheckNegativeValue(value, true))
                        {
                            if (value >= this._minValue && value <= this._maxValue)
                            {
                                this._iValue = value;
                                // Painting happens immediately through InvokePaint on a Graphics
                                // created for the full control, rather than waiting for a later
                                // paint message. The field is assigned first because every draw
                                // routine reads _iValue.
                                using (Graphics graphics = this.CreateGraphics())
                                {
                                    this.InvokePaint(this, new PaintEventArgs(graphics, new Rectangle(0, 0, Width, Height)));
                                }
                            }
                            else
                            {
                                // In design mode an out-of-range value is reported by an
                                // exception. At runtime the same value is dropped silently and
                                // Value keeps its previous setting.
                                throw new Exception("Invalid Value. Value entered should fall between Minimum and Maximum");
                            }
                        } 


                    }
                    else
                    {
                        //If not in design mode, perform the same checks but without throwing
                        if (!this.CheckNegativeValue(value, false))
                        {
                            if (value >= this._minValue && value <= this._maxValue)
                            {
                                this._iValue = value;
                                using (Graphics graphics = this.CreateGraphics())
                                {
                                    this.InvokePaint(this, new PaintEventArgs(graphics, new Rectangle(0, 0, Width, Height)));
                                }
                            } 
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }		

        #endregion

        #region "Components issues"
        /// <summary>
        /// Overridden AllowDrop property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        public override bool AllowDrop
        {
            // The override only forwards to the base class. The attributes hide it from the
            // Properties window and IntelliSense, and Obsolete makes any use produce a compiler
            // warning.
            get
            {
                return base.AllowDrop;
            }
            set
            {
                base.AllowDrop = value;
            }
        }

        /// <summary>
        /// Overloaded AutoScroll properly
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        new bool AutoScroll
        {
            get
            {
                return base.AutoScroll;
            }
            set
            {
                base.AutoScroll = value;
            }
        }

        /// <summary>
        /// Overloaded AutoScrollMargin property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        new Size AutoScrollMargin
        {
            get
            {
                return base.AutoScrollMargin;
            }
            set
            {
                base.AutoScrollMargin = value;
            }
        }

        /// <summary>
        /// Overloaded AutoScrollMinSize property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        new Size AutoScrollMinSize
        {
            get
            {
                return base.AutoScrollMinSize;
            }
            set
            {
                base.AutoScrollMinSize = value;
            }
        }

        /// <summary>
        /// Overloaded AutoValidate property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        new AutoValidate AutoValidate
        {
            get
            {
                return base.AutoValidate;
            }
            set
            {
                base.AutoValidate = value;
            }
        }

        /// <summary>
        /// Overridden BackgroundImage property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Overloaded BackgroundImageLayout property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        new ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        /// <summary>
        /// Overloaded RightToLeft property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete()]
        new RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        #endregion
      
        #region Methods

        ///<summary>
        /// Increments the current position of the progress bar by a fixed amount which can be set as a property
        ///</summary>
        public void PerformStep()
		{
            //Increment properly depending upon the maximum value reached
            if (this.Value + this._step > this._maxValue)
                this.Value = this._maxValue;
            else
                this.Value = this.Value + this._step;
		}

        ///<summary>
        /// Increments the current position of the progress bar by a selected amount..can be used as an alternative to the PerformStep function or even with the Step
        ///</summary>
        public void Increment(int incrementValue)
        {
            // The same clamp as in PerformStep applies here. A negative incrementValue is allowed,
            // but a result below Minimum is rejected by the Value setter: ignored at runtime, an
            // exception in design mode.
            if (this.Value + incrementValue > this._maxValue)
                this.Value = this._maxValue;
            else
                this.Value = this.Value + incrementValue;

        }
        #endregion

       	#region Not So Visible Methods

        /// <summary>
        /// This function draws the display text that gets overlayed on the progressbar on the control
        /// </summary>
        /// <param name="textGraphics"></param>
        private void DrawProgressText(Graphics textGraphics)
        {

            //Make sure the user clicked the option to show text or percentage
            //before displaying
            if (this._displayProgressText == true)
            {

                SizeF MyTextSize = new SizeF();

                float percent = 0;
                // The percentage is taken against the Minimum to Maximum span. Value 50 of 0 to 200
                // shows 25 %, and of 20 to 200 it shows 16.66667 %. The float is not rounded, so
                // Value 1 of 0 to 3 shows "33.33333%".
                percent = this.FilledFraction() * 100;

                if (this._displayProgressTextType == ProgressTextType.Percentage)
                {
                    //Find exact text dimensions for the percentage
                    MyTextSize = textGraphics.MeasureString(percent.ToString() + "%", this.Font);
                }
                else if (this._displayProgressTextType == ProgressTextType.Value)
                {
                    //Find exact text dimensions for the value
                    MyTextSize = textGraphics.MeasureString(this._iValue.ToString(), this.Font);
                }
                



                //Create the rectangle that outlines the text size
                RectangleF TextRect = new RectangleF();
                TextRect.Width = MyTextSize.Width;
                TextRect.Height = MyTextSize.Height;

                //Next two lines aligns the text in the center of the progress bar
                TextRect.X = ((int)(this.ClientRectangle.Width - TextRect.Width) / 2);
                // The difference is truncated to int before the integer halving. A client width of
                // 189 and a text width of 40.5 give (int)148.5 / 2 = 74.
                TextRect.Y = ((int)(this.ClientRectangle.Height - TextRect.Height) / 2);

                //Draw the text on the graphics object
                SolidBrush textBrush = new SolidBrush(this.ForeColor);
                if (this._displayProgressTextType == ProgressTextType.Percentage)
                {
                    textGraphics.DrawString(percent.ToString() + "%", this.Font, textBrush, TextRect);
                }
                else if (this._displayProgressTextType == ProgressTextType.Value)
                {
                    textGraphics.DrawString(this._iValue.ToString(), this.Font, textBrush, TextRect);
                }
                textBrush.Dispose();
            }
        }

        /// <summary>
        /// Fills the progressbar in a continuos fashion
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawProgress(Graphics graphics)
        {
            try
            {
                //Solid Brush object to fill the progress
                SolidBrush fillBrush = new SolidBrush(this._fillColor);

                //Rectangular area to be painted with the progress
                RectangleF paintArea;

                //Erase the background
                graphics.Clear(this.BackColor);

                switch (this._direction)
                {
                    case DirectionSpecifier.LeftToRight:
                        // The fill is inset 2 pixels on each side. With a client width of 189 and
                        // Value 50 of 100, it runs from x = 2 for 94.5 - 4 = 90.5 pixels. At
                        // Maximum it ends at 187.
                        paintArea = new RectangleF(2, 2, (this.FilledFraction() * this.ClientSize.Width - 4), (this.ClientSize.Height - 4));
                        break;

                    case DirectionSpecifier.RightToLeft:

                        float fillLeft = 0;
                        // The left edge of the fill moves in from the right as Value grows, while
                        // the right edge stays fixed at Width - 2. With a client width of 189 and
                        // Value 25 of 100, left = 2 + 185 * 0.75 = 140.75 and width = 189 - 140.75
                        // - 2 = 46.25. At Value 0 the width is 0.
                        fillLeft = 2 + ((this.ClientSize.Width-4) * (1 - this.FilledFraction()));
                        // At Maximum the left edge is 2, the same 2-pixel inset used on the other
                        // three sides.
                        if (this.Value == this._maxValue)
                            fillLeft = 2;

                        if (this._minValue > 0)
                            paintArea = new RectangleF(fillLeft, 2, (this.ClientSize.Width - fillLeft - 2), (this.ClientSize.Height - 4));
                        else
                            paintArea = new RectangleF(fillLeft, 2, (this.ClientSize.Width - fillLeft - 2), (this.ClientSize.Height - 4));
                        break;

                    case DirectionSpecifier.TopToBottom:
                        paintArea = new RectangleF(2, 2, this.ClientSize.Width - 4, this.FilledFraction() * this.ClientSize.Height - 4);
                        break;

                    case DirectionSpecifier.BottomToTop:
                        float fillTop = 0;
                        // The top edge of the fill drops as Value falls, and the bottom edge stays
                        // at Height - 2. With a client height of 27 and Value 50 of 100, top = 2 +
                        // 23 * 0.5 = 13.5 and height = 27 - 13.5 - 2 = 11.5.
                        fillTop = 2 + ((this.ClientSize.Height - 4) * (1 - this.FilledFraction()));
                        // As in RightToLeft, at Maximum the top edge is 2, so the full bar keeps
                        // its 2-pixel inset.
                        if (this.Value == this._maxValue)
                            fillTop = 2;

                        paintArea = new RectangleF(2, fillTop, this.ClientSize.Width - 4, (this.ClientSize.Height - fillTop - 2));
                        break;

                    // No defined direction reaches this branch. A value cast from outside the enum
                    // is drawn as LeftToRight.
                    default:
                        paintArea = new RectangleF(2, 2, this.FilledFraction() * this.ClientSize.Width - 4, (this.ClientSize.Height - 4));
                        break;
                }
                //Filling with basic fill
                graphics.FillRectangle(fillBrush, paintArea);
                fillBrush.Dispose();

                // The text is drawn after the fill so that it stays on top of it.
                DrawProgressText(graphics);
                graphics.Flush();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the progressbar in a block manner
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawBlocks(Graphics graphics)
        {
            try
            {
                float iCurrentPosition = 0;
                int iBlockSize = 0;
                float iXPosition=2;
                float iYPosition=2;
                int iNumberofBlocks = 0;

                SolidBrush fillBrush = new SolidBrush(this.FillColor);

                RectangleF paintArea;
                Pen borderPen=new Pen(this.BackColor,2);

                // Block size is fixed at 8 pixels and does not scale with the control, so a short
                // control in a vertical direction holds only a few blocks. A height of 27 holds 3.
                iBlockSize = 8;

                //Erase the background
                graphics.Clear(this.BackColor);

                switch (this._direction)
                {
                    case DirectionSpecifier.LeftToRight:
                        // Together with the next line this works out to Width times the filled
                        // part of the range, the filled length measured from the starting edge.
                        iCurrentPosition = this.ClientSize.Width * (1 - this.FilledFraction());
                        iCurrentPosition = this.ClientSize.Width - iCurrentPosition;
                        // Only whole 8-pixel blocks are drawn, and any remainder is dropped. With
                        // a client width of 189 and Value 50 of 100, the filled length is 94.5,
                        // which gives 11 blocks covering 88 pixels.
                        iNumberofBlocks = (int)(iCurrentPosition / iBlockSize);
                        for (int i=0; i<iNumberofBlocks; i++)
                        {
                            paintArea = new RectangleF( iXPosition, iYPosition ,iBlockSize, this.Height - 4);
                            graphics.FillRectangle(fillBrush,paintArea);
                            // The first block has no separator. Each later block gets a 2-pixel
                            // background-colored line on the edge it shares with the previous
                            // block, which makes the blocks look separate.
                            if (i>0)
                            {
                                graphics.DrawLine(borderPen,iXPosition,iYPosition,iXPosition,iYPosition+this.Height-4);
                            }
                            iXPosition = iXPosition + iBlockSize;
                        }

                        if (this._iValue == this._maxValue)
                        {
                            fillBrush.Dispose();
                            fillBrush = new SolidBrush(this.BackColor);
                            borderPen.Dispose();
                            borderPen = new Pen(this.BackColor,2);
                            graphics.DrawLine(borderPen, this.Width - 1, 0, this.Width - 1, this.Height);
                        }

                        break;

                    case DirectionSpecifier.RightToLeft:
                        iCurrentPosition = this.ClientSize.Width * (1 - this.FilledFraction());
                        iCurrentPosition = this.ClientSize.Width - iCurrentPosition;
                        iNumberofBlocks = (int)(iCurrentPosition / iBlockSize);
                        // The first block starts 8 + 2 pixels in from the right, so its right edge
                        // sits 2 pixels inside the border. Later blocks step left by 8.
                        iXPosition = this.ClientSize.Width - iBlockSize-2;

                        for (int i=0; i<iNumberofBlocks; i++)
                        {
                            paintArea = new RectangleF( iXPosition, iYPosition ,iBlockSize, this.Height - 4);
                            graphics.FillRectangle(fillBrush,paintArea);
                            if (i>0)
                            {
                                // The separator goes on the block's right edge, which is the edge
                                // it shares with the block drawn before it.
                                graphics.DrawLine(borderPen,iXPosition+iBlockSize,iYPosition,iXPosition+iBlockSize,iYPosition+this.Height-4);
                            }
                            iXPosition = iXPosition - iBlockSize;
                        }
                        if (this._iValue == this._maxValue)
                        {
                            fillBrush.Dispose();
                            fillBrush = new SolidBrush(this.BackColor);
                            borderPen.Dispose();
                            borderPen = new Pen(this.BackColor,2);
                            graphics.DrawLine(borderPen, 0, 0, 2, this.Height+50);
                        }
                        break;

                    case DirectionSpecifier.TopToBottom:
                        iCurrentPosition = this.ClientSize.Height * (1 - this.FilledFraction());
                        iCurrentPosition = this.ClientSize.Height - iCurrentPosition;
                        iNumberofBlocks = (int)(iCurrentPosition / iBlockSize);
                        for (int i=0; i<iNumberofBlocks; i++)
                        {
                            paintArea = new RectangleF( iXPosition, iYPosition ,this.Width - 4, iBlockSize);
                            graphics.FillRectangle(fillBrush,paintArea);
                            if (i>0)
                            {
                                graphics.DrawLine(borderPen, iXPosition, iYPosition, iXPosition + this.Width, iYPosition);
                            }
                            iYPosition = iYPosition + iBlockSize;
                        }
                        if (this._iValue == this._maxValue)
                        {
                            fillBrush.Dispose();
                            fillBrush = new SolidBrush(this.BackColor);
                            borderPen.Dispose();
                            borderPen = new Pen(this.BackColor,2);
                            graphics.DrawLine(borderPen, 0, this.Height - 2, this.Width, this.Height - 2);
                        }
                        break;

                    case DirectionSpecifier.BottomToTop:
                        // Unlike the other three directions, this one scales Height - 1 rather
                        // than Height. The filled length is therefore Height - (Height - 1) * (1 -
                        // filled part), so an empty bar still measures 1 pixel. With Height
                        // 27: at 0 % it is 27 - 26 = 1 pixel, giving 0 blocks; at 50 % it is 27 -
                        // 13 = 14 pixels, giving 1 block.
                        iCurrentPosition = (this.ClientSize.Height-1) * (1 - this.FilledFraction());
                        iCurrentPosition = this.ClientSize.Height - iCurrentPosition;
                        iNumberofBlocks = (int)(iCurrentPosition / iBlockSize);
                        // The first block starts 8 + 2 pixels up from the bottom, and later blocks
                        // step upward by 8.
                        iYPosition = this.ClientSize.Height - iBlockSize-2;
                        for (int i=0; i<iNumberofBlocks; i++)
                        {
                            paintArea = new RectangleF( iXPosition, iYPosition ,this.Width - 4, iBlockSize);
                            graphics.FillRectangle(fillBrush,paintArea);
                            if (i>0)
                            {
                                graphics.DrawLine(borderPen, iXPosition, iYPosition + iBlockSize, iXPosition + this.Width - 4, iYPosition + iBlockSize);
                            }
                            iYPosition = iYPosition - iBlockSize;
                        }

                        if (this._iValue == this._maxValue)
                        {
                            fillBrush.Dispose();
                            fillBrush = new SolidBrush(this.BackColor);
                            borderPen.Dispose();
                            borderPen = new Pen(this.BackColor,2);
                            graphics.DrawLine(borderPen,0,1,this.Width,1);
                        }

                        break;
                }
                fillBrush.Dispose();
                borderPen.Dispose();

                DrawProgressText(graphics);
                graphics.Flush();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the progressbar with a gradient
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawGradient(Graphics graphics)
        {
            try
            {
                //Solid Brush object to fill the progress
                SolidBrush fillBrush = new SolidBrush(this._fillColor);

                //Rectangular area to be painted with the progress
                RectangleF paintArea;

                //Gradient mode
                LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

                //Erase the background
                graphics.Clear(this.BackColor);

                switch (this._direction)
                {
                    case DirectionSpecifier.LeftToRight:
                        paintArea = new RectangleF(2, 2, (this.FilledFraction() * this.ClientSize.Width - 4), (this.ClientSize.Height - 4));
                        break;

                    case DirectionSpecifier.RightToLeft:
                        float fillLeft = 0;
                        fillLeft = 2 + ((this.ClientSize.Width - 4) * (1 - this.FilledFraction()));
                        if (this.Value == this._maxValue)
                            fillLeft = 2;
                        paintArea = new RectangleF(fillLeft, 2, (this.ClientSize.Width - fillLeft - 2), (this.ClientSize.Height - 4));
                        break;

                    case DirectionSpecifier.TopToBottom:
                        paintArea = new RectangleF(2, 2, this.ClientSize.Width - 4, this.FilledFraction() * this.ClientSize.Height - 4);
                        gradientMode = LinearGradientMode.Vertical;
                        break;

                    case DirectionSpecifier.BottomToTop:
                        float fillTop = 0;
                        fillTop = 2 + ((this.ClientSize.Height - 4) * (1 - this.FilledFraction()));
                        if (this.Value == this._maxValue)
                            fillTop = 2;
                        paintArea = new RectangleF(2, fillTop, this.ClientSize.Width - 4, (this.ClientSize.Height - fillTop - 2));
                        gradientMode = LinearGradientMode.Vertical;
                        break;

                    default:
                        paintArea = new RectangleF(2, 2, this.FilledFraction() * this.ClientSize.Width - 4, (this.ClientSize.Height - 4));
                        break;
                }

                //Swap the gradient colors for the reversed directions
                Color newColor1 = this.GradientStartColor;
                Color newColor2 = this.GradientEndColor;
                // LinearGradientMode.Horizontal and Vertical run from left to right and from top
                // to bottom. Swapping the colors for the reversed directions keeps
                // GradientStartColor at the edge where the fill begins.
                if (this._direction == DirectionSpecifier.RightToLeft || this._direction == DirectionSpecifier.BottomToTop)
                {
                    newColor1 = this.GradientEndColor;
                    newColor2 = this.GradientStartColor;
                }

                //If the gradient colors are equal then apply a fill brush with the solid color
                if (this.GradientStartColor.Equals(this.GradientEndColor))
                {
                    SolidBrush solidFill = new SolidBrush(this.GradientStartColor);
                    graphics.FillRectangle(solidFill, paintArea);
                    solidFill.Dispose();
                }
                // The gradient brush needs an area of some size, so an empty fill draws nothing.
                else if (paintArea.Width > 0 && paintArea.Height > 0)
                {
                    //Create the gradient brush from the 2 colors
                    LinearGradientBrush linearBrush = new LinearGradientBrush(paintArea, newColor1, newColor2, gradientMode);
                    //Fill the progressbar with gradient colors
                    graphics.FillRectangle(linearBrush, paintArea);
                    linearBrush.Dispose();

                }
                //Draw border
                if (this._direction == DirectionSpecifier.LeftToRight)
                {
                    Pen linePen = new Pen(this.GradientStartColor, 1);
                    graphics.DrawLine(linePen, 2, 2, 2, this.ClientSize.Height-4);
                    linePen.Dispose();
                }
                else if (this._direction == DirectionSpecifier.TopToBottom)
                {
                    Pen linePen = new Pen(this.GradientStartColor, 1);
                    graphics.DrawLine(linePen, 2, 2, this.ClientSize.Width-4, 2);
                    linePen.Dispose();
                }

                // When the bar is full, a 1-pixel line in the end color is drawn along the far
                // edge for the current direction.
                if (this.Value == this._maxValue)
                {
                    Pen linePen = new Pen(this.GradientEndColor, 1);
                    switch (this._direction)
                    {
                        case DirectionSpecifier.LeftToRight:
                            graphics.DrawLine(linePen, this.ClientSize.Width- 4, 2, this.ClientSize.Width - 3, this.ClientSize.Height - 4);
                            break;
                        case DirectionSpecifier.RightToLeft:
                            graphics.DrawLine(linePen, 2, 2, 2, this.ClientSize.Height-4);
                            break;
                        case DirectionSpecifier.TopToBottom:
                            graphics.DrawLine(linePen, 2, this.ClientSize.Height - 3, this.ClientSize.Width - 4, this.ClientSize.Height - 3);
                            break;
                        case DirectionSpecifier.BottomToTop:
                            graphics.DrawLine(linePen, 2, 2, this.ClientSize.Width-4, 2);
                            break;
                    }
                }

                graphics.Flush();
                fillBrush.Dispose();

                //Draw the text if DisplayProgressText is set to true
                DrawProgressText(graphics);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the progressbar with a selected image
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawImageBackground(Graphics graphics)
        {
            try
            {
                //Rectangular area to be painted
                RectangleF paintArea;

                //Brush object to cover the part of the image not yet reached
                SolidBrush fillBrush = new SolidBrush(this.BackColor);

                //Erase the background
                graphics.Clear(this.BackColor);

                //Draws the specified image
                    paintArea = new RectangleF(2, 2, this.ClientSize.Width - 4, this.ClientSize.Height-4);
                    // The whole image is stretched over the inset area first. The part not yet
                    // reached is then painted over with BackColor, so the image is revealed in
                    // place instead of being scaled to the progress. Without a ProgressImage
                    // only the background and the text are drawn.
                    if (_progressImage != null)
                        graphics.DrawImage(_progressImage, paintArea);

                float coverLength = 0;
                switch (this._direction)
                {
                    case DirectionSpecifier.LeftToRight:
                        // The cover starts where the progress ends and runs to the far edge. With
                        // a client width of 189 and Value 25 of 100, coverLength = 185 * 0.75 =
                        // 138.75, and the cover spans x = 50.25 to 189.
                        coverLength = ((this.ClientSize.Width - 4) * (1 - this.FilledFraction()));
                        paintArea = new RectangleF(this.ClientSize.Width - coverLength, 2, coverLength, (this.ClientSize.Height - 4));
                        break;

                    case DirectionSpecifier.RightToLeft:
                        coverLength = ((this.ClientSize.Width - 4) * (1 - this.FilledFraction()));
                        paintArea = new RectangleF(2, 2, coverLength, (this.ClientSize.Height - 4));
                        break;

                    case DirectionSpecifier.TopToBottom:
                        coverLength = ((this.ClientSize.Height - 4) * (1 - this.FilledFraction()));
                        paintArea = new RectangleF(2, this.ClientSize.Height - coverLength, (this.ClientSize.Width - 4), coverLength);
                        break;

                    case DirectionSpecifier.BottomToTop:
                        coverLength = ((this.ClientSize.Height - 4) * (1 - this.FilledFraction()));
                        paintArea = new RectangleF(2, 2, (this.ClientSize.Width - 4), coverLength);
                        break;
                }
                graphics.Flush();

                // At Maximum the cover has zero size, so the fill is skipped and the whole image
                // shows.
                if (this._iValue != this._maxValue)
                {
                        graphics.FillRectangle(fillBrush, paintArea);
                }
                fillBrush.Dispose();
                //Draw the text if DisplayProgressText is set to true
                DrawProgressText(graphics);
            }
            catch (Exception)
            {
                throw;
            }
        }

        # region Common_functions
        /// <summary>
        /// Gives the part of the range from Minimum to Maximum that Value fills, from 0 to 1.
        /// </summary>
        /// <returns></returns>
        private float FilledFraction()
        {
            // An empty range counts as full, as Value then equals Maximum.
            if (this._maxValue == this._minValue)
                return 1;
            return (float)(this._iValue - this._minValue) / (this._maxValue - this._minValue);
        }

        /// <summary>
        /// This function checks to make sure the value passed is not negative preventing the progress bar from going bezerk
        /// </summary>
        /// <param name="passedValue"></param>
        /// <returns></returns>
        private bool CheckNegativeValue(int passedValue, bool showMessage)
        {
            // Zero and positive values return false. A negative value either throws, when
            // showMessage is true, or returns true so the caller can skip the assignment.
            try
            {
                bool Negative = false;
                if (passedValue < 0)
                {
                    if (showMessage)
                        throw new Exception("Invalid Value");

                    Negative = true;
                }
                return Negative;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #endregion




        #region NotSoVisibleProperties
        /// <summary>
        /// Overridden paint function.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
            // Nothing is drawn in design mode, so the designer shows only what the base control
            // paints.
            if (this.DesignMode == false)
            {
                // A Style value outside the enum matches no branch and draws nothing.
                if (this._progressBarStyle == ProgressBarStyle.Bars)
                    DrawBlocks(graphics);
                else if (this._progressBarStyle == ProgressBarStyle.Continuos)
                    DrawProgress(graphics);
                else if (this._progressBarStyle == ProgressBarStyle.Gradient)
                    DrawGradient(graphics);
                else if (this._progressBarStyle == ProgressBarStyle.Image)
                    DrawImageBackground(graphics);
            }
		}
        #endregion

		#region Private Members
        /// <summary>
        /// Gradient Start Color
        /// </summary>
        private Color _gradientStartColor = new Color();

        /// <summary>
        /// Gradient End Color
        /// </summary>
        private Color _gradientEndColor = new Color();

        /// <summary>
        /// Progressbar Value display type
        /// </summary>
        private ProgressTextType _displayProgressTextType = ProgressTextType.Percentage;

        /// <summary>
        /// Display the progress value/percentage or not
        /// </summary>
        private bool _displayProgressText = true;

        /// <summary>
        /// Fill color of the progress
        /// </summary>
        private Color _fillColor = System.Drawing.Color.White;

        /// <summary>
        /// Maximum limit of the progressbar
        /// </summary>
        private int _maxValue;

        /// <summary>
        /// Minimum limit of the progressbar
        /// </summary>
        private int _minValue;

        /// <summary>
        /// Current progressbar position
        /// </summary>
        private int _iValue;

        /// <summary>
        /// Step property of the progressbar
        /// </summary>
        private int _step;

        /// <summary>
        /// Progessbar image
        /// </summary>
        private Image _progressImage;

        /// <summary>
        /// Progressbar style..Gradient/progress/image
        /// </summary>
        private ProgressBarStyle _progressBarStyle;

        /// <summary>
        /// Progressbar direction
        /// </summary>
        private DirectionSpecifier _direction;

        /// <summary>
        /// Private components member variable
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion

		#region General code

		/// <summary>
		/// Constructor for the progressbar class
		/// </summary>
		public MultiDirectionProgressBar() : base()
		{
			//Call a method that initializes components to prevent flicker
			InitializeComponent();

			//Set the drawing options accordingly
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// All geometry is derived from ClientSize, so without ResizeRedraw a resize would
			// leave the old drawing stretched or clipped.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			
			//Default max,min and value
			this._maxValue = 100;
			this._minValue = 0;
            // With the defaults 0 to 100 and a step of 5, twenty PerformStep calls fill the bar.
            this._step = 5;
			
			//Default style
			this._progressBarStyle = ProgressBarStyle.Continuos;
           
            //Default back color..prevents flicker as in certain circumstances this property 
            //does not get set by control
            this.BackColor = System.Drawing.Color.White;


		}

        /// <summary>
        /// Cleanup of resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so the null check keeps Dispose from
            // dereferencing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///<summary>
        ///Component initializer
        ///</summary>
        private void InitializeComponent()
        {
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(189, 27);
        }
        #endregion
    }
}
