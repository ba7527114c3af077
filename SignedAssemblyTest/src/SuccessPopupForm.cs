using System.Drawing;
using System.Windows.Forms;
using Genghis.Windows.Forms;

namespace SignedAssemblyTest {
	/// <summary>
	/// A popup that displays success on AniForm.
	/// </summary>
	public partial class SuccessPopupForm : AniForm {
		/// <summary>
		/// The success message.
		/// </summary>
		private Label label1;

		/// <summary>
		/// Initializes the form.
		/// </summary>
		private void InitializeComponent ( ) {
			label1 = new Label( );
			// Layout is held off while properties are set, then resumed without forcing an
			// immediate pass.
			SuspendLayout( );
			// 
			// label1
			// 
			label1.BackColor = Color.Transparent;
			label1.Location = new Point( 8, 24 );
			label1.Name = "label1";
			// 136 x 104 at (8, 24) inside the 160 x 152 client area leaves 24 pixels above and
			// below and margins of 8 and 16 at the sides.
			label1.Size = new System.Drawing.Size( 136, 104 );
			label1.TabIndex = 0;
			label1.Text = "This project successfully uses the signed version of the Genghis assembly";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// SuccessPopupForm
			// 
			AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			// Qualified because System.Windows.Forms also defines BorderStyle, and both namespaces
			// are imported.
			BorderStyle = Genghis.Windows.Forms.BorderStyle.Menu;
			ClientSize = new System.Drawing.Size( 160, 152 );
			Controls.AddRange(new Control[] {label1});
			Location = new Point( 0, 0 );
			Name = "SuccessPopupForm";
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout( false );
		}

		/// <summary>
		/// Initializes a new SuccessPopupForm.
		/// </summary>
		public SuccessPopupForm ( ) {
			InitializeComponent( );
		}
	}
}
