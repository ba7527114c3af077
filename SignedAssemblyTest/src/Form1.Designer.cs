namespace SignedAssemblyTest {
	partial class Form1 {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Timer that closes the popup and this form.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// The success popup.
		/// </summary>
		private SuccessPopupForm aniForm;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ( ) {
			components = new System.ComponentModel.Container( );
			timer1 = new System.Windows.Forms.Timer( components );
			SuspendLayout( );
			// 
			// timer1
			// 
			timer1.Interval = 3000;
			timer1.Tick += new System.EventHandler( timer1_Tick );
			// 
			// Form1
			// 
			AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			ClientSize = new System.Drawing.Size( 292, 266 );
			Name = "Form1";
			Text = "SignedAssemblyTest";
			Load += new System.EventHandler( Form1_Load );
			ResumeLayout( false );
		}

		#endregion
	}
}
