/*
 * Shows Form1 and checks that it opens a SuccessPopupForm with the success text, that both forms
 * end up disposed, and that the popup's base type comes from a strong-name signed assembly.
 */
using System.Linq;
using System.Windows.Forms;
using SignedAssemblyTest;
using Xunit;

namespace Genghis.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void ShowsThePopupAndClosesAfterItsTimer()
        {
            Form1 main = new Form1();
            main.Show();
            SuccessPopupForm popup = Application.OpenForms.OfType<SuccessPopupForm>().Single();
            Assert.True(popup.Visible);
            Assert.Equal("This project successfully uses the signed version of the Genghis assembly", popup.Controls[0].Text);

            Assert.True(Ui.WaitUntil(() => main.IsDisposed, 10000));
            Assert.True(Ui.WaitUntil(() => popup.IsDisposed, 3000));
            // A public key token of 8 bytes is present only for a signed assembly.
            Assert.Equal(8, typeof(SuccessPopupForm).BaseType.Assembly.GetName().GetPublicKeyToken().Length);
        }
    }
}
