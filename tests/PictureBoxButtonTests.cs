/*
 * Tests for PictureBoxButton: which image it shows in each mouse state, its timed blinking, and a
 * smart tag whose edits reach the button through the designer. xUnit makes a new instance per
 * test, so the constructor gives each test its own temp folder and Dispose removes it. Images are
 * one-color PNG files, and Shown reads one pixel to tell which file is on display.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Genghis.Windows.Forms;
using Xunit;

namespace Genghis.Tests
{
    public class PictureBoxButtonTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each instance's folder apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "PictureBoxButtonTests" + Guid.NewGuid().ToString("N"));

        public PictureBoxButtonTests()
        {
            Directory.CreateDirectory(this.folder);
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// Writes a one-color image file; the color tells which image a button shows.
        /// </summary>
        private string ImageFile(Color color)
        {
            // The color's name, such as Blue, names the file, so each color gets a file of its
            // own.
            string path = Path.Combine(this.folder, color.Name + ".png");
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(color);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private static Color Shown(PictureBoxButton button)
        {
            // Every pixel of these images has the same color, so the top-left pixel is enough to
            // identify the image.
            return ((Bitmap)button.Image).GetPixel(0, 0);
        }

        [Fact]
        public void ShowsTheImageOfTheMouseStateAndBlinks()
        {
            PictureBoxButton button = new PictureBoxButton();
            button.NormalImage = ImageFile(Color.Blue);
            button.MouseOverImage = ImageFile(Color.Green);
            button.MousePressImage = ImageFile(Color.Red);
            button.BlinkImage = ImageFile(Color.Yellow);
            using (Ui.Show(button))
            {
                Assert.Equal(Color.Blue.ToArgb(), Shown(button).ToArgb());
                // No real mouse is used. The handlers are driven directly, and each step checks
                // the image for that state.
                Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Green.ToArgb(), Shown(button).ToArgb());
                Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                Assert.Equal(Color.Red.ToArgb(), Shown(button).ToArgb());
                Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                Assert.Equal(Color.Green.ToArgb(), Shown(button).ToArgb());
                Raise(button, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(Color.Blue.ToArgb(), Shown(button).ToArgb());

                button.Interval = 20;
                button.IsImageBlink = true;
                // With a 20 ms interval, the waits see the blink image and then the normal image
                // again, which shows the two alternate.
                Assert.True(Ui.WaitUntil(() => Shown(button).ToArgb() == Color.Yellow.ToArgb(), 2000));
                Assert.True(Ui.WaitUntil(() => Shown(button).ToArgb() == Color.Blue.ToArgb(), 2000));
                // Once blinking stops and timer messages have been handled, the normal image
                // stays.
                button.IsImageBlink = false;
                Ui.Pump(100);
                Assert.Equal(Color.Blue.ToArgb(), Shown(button).ToArgb());

                // An empty path leaves the button with no image.
                button.NormalImage = "";
                Assert.Null(button.Image);
            }
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The protected handler is looked up on Control and invoked by reflection, which
            // dispatches to any override on the button.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        [Fact]
        public void TheDesignerHandsOnTheSmartTagWhichEditsThroughTheDesigner()
        {
            IDesignerHost host = Ui.DesignHost();
            PictureBoxButton button = (PictureBoxButton)host.CreateComponent(typeof(PictureBoxButton));
            // Assert.Single also checks that the designer offers exactly one action list.
            PictureBoxButtonActionList actions = (PictureBoxButtonActionList)Assert.Single(((System.Windows.Forms.Design.ControlDesigner)host.GetDesigner(button)).ActionLists);

            DesignerActionItemCollection items = actions.GetSortedActionItems();
            // The first item is the Behavior header. Each following item must be a Behavior
            // property that exists on the button, in a fixed order.
            Assert.Equal("Behavior", ((DesignerActionHeaderItem)items[0]).DisplayName);
            string[] names = new string[items.Count - 1];
            for (int i = 1; i < items.Count; i++)
            {
                DesignerActionPropertyItem item = (DesignerActionPropertyItem)items[i];
                Assert.Equal("Behavior", item.Category);
                Assert.NotNull(TypeDescriptor.GetProperties(button)[item.MemberName]);
                names[i - 1] = item.MemberName;
            }
            Assert.Equal(new[] { "NormalImage", "BlinkImage", "MouseOverImage", "MousePressImage", "IsImageBlink", "Interval" }, names);

            int changes = 0;
            ((IComponentChangeService)host.GetService(typeof(IComponentChangeService))).ComponentChanged += (sender, e) => changes++;
            string normal = ImageFile(Color.Blue);
            actions.NormalImage = normal;
            actions.Interval = 250;
            Assert.Equal(normal, button.NormalImage);
            Assert.NotNull(button.Image);
            Assert.Equal(250, button.Interval);
            Assert.Equal(250, actions.Interval);
            Assert.Equal(2, changes);
        }
    }
}
