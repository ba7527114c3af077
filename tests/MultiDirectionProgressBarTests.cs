/*
 * Tests for MultiDirectionProgressBar: how Value moves within and is bounded by Minimum and
 * Maximum, how the fill is painted, that every style and direction paints, and what a design host
 * changes. Run-time tests put the bar on a form through Ui.Show, so painting happens and any
 * exception in the message loop fails the test, and PaintedAt reads a rendered pixel to check the
 * fill.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Genghis.Windows.Forms;
using Xunit;

namespace Genghis.Tests
{
    public class MultiDirectionProgressBarTests
    {
        [Fact]
        public void PerformStepAndIncrementMoveValueUpToMaximum()
        {
            // The assertions below expect a new bar to start at Value 0 in a range of 0 to 100
            // with a step of 5, so the first step gives 5 and 5 + 90 gives 95.
            MultiDirectionProgressBar bar = new MultiDirectionProgressBar();
            using (Ui.Show(bar))
            {
                bar.PerformStep();
                Assert.Equal(5, bar.Value);
                bar.Increment(90);
                Assert.Equal(95, bar.Value);
                bar.PerformStep();
                // The first step reaches 95 + 5 = 100, and the second would pass Maximum, so Value
                // stays at 100.
                bar.PerformStep();
                Assert.Equal(100, bar.Value);
                // An increment past Maximum is clamped: 100 + 30 stops at 100, and 100 - 40 then
                // gives 60.
                bar.Increment(30);
                Assert.Equal(100, bar.Value);
                bar.Increment(-40);
                Assert.Equal(60, bar.Value);
            }
        }

        [Fact]
        public void AtRunTimeNegativeOrOutOfRangeValuesAreIgnored()
        {
            MultiDirectionProgressBar bar = new MultiDirectionProgressBar();
            using (Ui.Show(bar))
            {
                bar.Minimum = 10;
                bar.Value = 40;
                // With Minimum 10, the values -1 and 5 fall below Minimum and 101 falls above
                // Maximum, so each assignment is dropped and Value stays 40. The negative Maximum
                // is dropped as well.
                bar.Value = -1;
                bar.Value = 5;
                bar.Value = 101;
                bar.Maximum = -5;
                Assert.Equal(40, bar.Value);
                Assert.Equal(100, bar.Maximum);
                // 40 - 35 = 5 is below Minimum 10, and here the increment is ignored rather than
                // clamped, so Value stays 40.
                bar.Increment(-35);
                Assert.Equal(40, bar.Value);
            }
        }

        [Fact]
        public void RaisingMinimumPastMaximumRaisesMaximum()
        {
            MultiDirectionProgressBar bar = new MultiDirectionProgressBar();
            bar.Minimum = 150;
            Assert.Equal(150, bar.Maximum);
        }

        /// <summary>
        /// Renders the bar off screen and returns the color at column x on its middle row, so a
        /// test can see whether the fill reaches that column.
        /// </summary>
        private static Color PaintedAt(MultiDirectionProgressBar bar, int x)
        {
            using (Bitmap bitmap = new Bitmap(bar.Width, bar.Height))
            {
                bar.DrawToBitmap(bitmap, bar.ClientRectangle);
                return bitmap.GetPixel(x, bar.Height / 2);
            }
        }

        [Fact]
        public void ValueAndFillFollowTheRangeFromMinimumToMaximum()
        {
            MultiDirectionProgressBar bar = new MultiDirectionProgressBar();
            bar.FillColor = Color.Red;
            bar.DisplayProgressText = false;
            using (Ui.Show(bar))
            {
                bar.Minimum = 50;
                // Raising Minimum from 0 to 50 pulls Value up with it. At Value equal to Minimum
                // nothing is filled, so column 60 stays white.
                Assert.Equal(50, bar.Value);
                Assert.Equal(Color.White.ToArgb(), PaintedAt(bar, 60).ToArgb());
                // 75 is halfway through 50 to 100, so the red fill covers column 60 but not column
                // 120.
                bar.Value = 75;
                Assert.Equal(Color.Red.ToArgb(), PaintedAt(bar, 60).ToArgb());
                Assert.Equal(Color.White.ToArgb(), PaintedAt(bar, 120).ToArgb());

                // Lowering Maximum below Minimum and Value drags both down to 40.
                bar.Maximum = 40;
                Assert.Equal(40, bar.Minimum);
                Assert.Equal(40, bar.Value);
                // With Maximum 0 the range is empty, and Value at Maximum fills the bar.
                bar.Maximum = 0;
                Assert.Equal(0, bar.Value);
                Assert.Equal(Color.Red.ToArgb(), PaintedAt(bar, 60).ToArgb());
            }
        }

        [Fact]
        public void AnImageStyleWithoutImageAndAnEmptyGradientStillPaint()
        {
            MultiDirectionProgressBar bar = new MultiDirectionProgressBar();
            // The Image style is chosen without setting ProgressImage, so painting has to cope
            // with having no image.
            bar.Style = MultiDirectionProgressBar.ProgressBarStyle.Image;
            using (Ui.Show(bar))
            {
                bar.Value = 50;
                Assert.Equal(50, bar.Value);

                // At 100 pixels wide, Value 4 leaves a gradient fill of 4 - 4 = 0 pixels.
                bar.Width = 100;
                bar.Style = MultiDirectionProgressBar.ProgressBarStyle.Gradient;
                bar.GradientStartColor = Color.Red;
                bar.GradientEndColor = Color.Blue;
                bar.Value = 4;
                Assert.Equal(4, bar.Value);
            }
        }

        [Fact]
        public void EachStylePaintsInEachDirection()
        {
            MultiDirectionProgressBar bar = new MultiDirectionProgressBar();
            bar.ProgressImage = new Bitmap(20, 20);
            bar.GradientStartColor = Color.Red;
            bar.GradientEndColor = Color.Blue;
            using (Ui.Show(bar))
            {
                // Each style is paired with each direction. The text shows the value for left to
                // right and a percentage otherwise, so both text kinds get drawn.
                foreach (MultiDirectionProgressBar.ProgressBarStyle style in Enum.GetValues(typeof(MultiDirectionProgressBar.ProgressBarStyle)))
                {
                    foreach (MultiDirectionProgressBar.DirectionSpecifier direction in Enum.GetValues(typeof(MultiDirectionProgressBar.DirectionSpecifier)))
                    {
                        bar.Style = style;
                        bar.Direction = direction;
                        bar.DisplayProgressTextType = (direction == MultiDirectionProgressBar.DirectionSpecifier.LeftToRight) ? MultiDirectionProgressBar.ProgressTextType.Value : MultiDirectionProgressBar.ProgressTextType.Percentage;
                        // 0, 50 and 100 cover an empty, a half and a full bar.
                        bar.Value = 0;
                        bar.Value = 50;
                        bar.Value = 100;
                        // Refresh paints at once, and the short pump lets any exception raised
                        // while painting reach the test.
                        bar.Refresh();
                        Ui.Pump(10);
                    }
                }
            }
        }

        [Fact]
        public void InADesignHostTheBarHasItsDesignerAndThrowsOnBadValues()
        {
            IDesignerHost host = Ui.DesignHost();
            MultiDirectionProgressBar bar = (MultiDirectionProgressBar)host.CreateComponent(typeof(MultiDirectionProgressBar));
            Assert.IsType<MultiDirectionProgressBarDesigner>(host.GetDesigner(bar));
            // Inside a design host, out-of-range values throw instead of being ignored as they are
            // at run time.
            Assert.ThrowsAny<Exception>(() => bar.Value = -1);
            Assert.ThrowsAny<Exception>(() => bar.Value = 101);
            bar.Value = 60;
            Assert.Equal(60, bar.Value);
        }

        [Theory]
        [InlineData(typeof(MultiDirectionProgressBar))]
        [InlineData(typeof(FileList))]
        public void ToolboxBitmapGivesAnImage(Type control)
        {
            // The attribute is read through TypeDescriptor, and the image it gives must be 16 by
            // 16.
            ToolboxBitmapAttribute attribute = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(control)[typeof(ToolboxBitmapAttribute)];
            Image image = attribute.GetImage(control);
            Assert.NotNull(image);
            Assert.Equal(new Size(16, 16), image.Size);
        }
    }
}
