/*
 * Checks that an AniForm fades in when shown and fades out until it is disposed, and that its
 * OnPaint override draws a raised border only for BorderStyle.Menu.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Genghis.Windows.Forms;
using Xunit;

namespace Genghis.Tests
{
    public class AniFormTests
    {
        [Fact]
        public void AnimateFadesTheFormInAndRequestCloseFadesItOutAndCloses()
        {
            AniForm form = new AniForm();
            form.Animate();
            Assert.True(form.Visible);
            Assert.True(form.Opacity < 1);
            // Fading in takes about ten ticks of 0.1 at 30 ms, roughly 300 ms, so the 3000 ms
            // limit leaves ample room.
            Assert.True(Ui.WaitUntil(() => form.Opacity == 1, 3000));

            form.RequestClose();
            Ui.Pump(50);
            // Fading out from full opacity takes about ten ticks of -0.1, so the form is still
            // open here; Close on a shown modeless form then disposes it.
            Assert.False(form.IsDisposed);
            Assert.True(form.Opacity < 1);
            Assert.True(Ui.WaitUntil(() => form.IsDisposed, 3000));
        }

        [Theory]
        [InlineData(Genghis.Windows.Forms.BorderStyle.Menu, true)]
        [InlineData(Genghis.Windows.Forms.BorderStyle.None, false)]
        public void TheBorderIsPaintedAsBorderStyleSays(Genghis.Windows.Forms.BorderStyle style, bool painted)
        {
            using (AniForm form = new AniForm())
            {
                form.BorderStyle = style;
                form.ClientSize = new Size(60, 40);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                using (Bitmap bitmap = new Bitmap(60, 40))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(form.BackColor);
                    // OnPaint is looked up on Control but dispatches to the AniForm override; (59,
                    // 39) is the bottom-right corner of the 60 x 40 client area, where a border is
                    // drawn.
                    typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new PaintEventArgs(graphics, form.ClientRectangle) });
                    Assert.Equal(painted, bitmap.GetPixel(59, 39).ToArgb() != form.BackColor.ToArgb());
                }
            }
        }
    }
}
