using System;
using System.Windows.Forms;
using Genghis.Windows.Forms;

namespace SignedAssemblyTest {
	/// <summary>
	/// Form1 for SignedAssemblyTest.
	///
	/// A simple program to demonstrate how to use a signed version of an
	/// assembly.
	/// </summary>
	public partial class Form1 : Form {
		/// <summary>
		/// Initializes a new form.
		/// </summary>
		public Form1 ( ) {
			InitializeComponent( );
			// Created here so it already exists when the Load handler animates it and when the
			// timer later asks it to close.
			aniForm = new SuccessPopupForm( );
		}

		/// <summary>
		/// Disposes the form.
		/// </summary>
		protected override void Dispose ( bool disposing ) {
			// components is only created when the designer adds a component that needs disposal,
			// so it can be null.
			if ( disposing && components != null )
				components.Dispose( );
			base.Dispose( disposing );
		}

		/// <summary>
		/// Entry point.
		/// </summary>
		static void Main ( ) {
			// Run returns once this form closes, so the Close in the timer handler ends the
			// program.
			Application.Run(new Form1( ));
		}

		/// <summary>
		/// Called when the Form is loaded.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event args.</param>
		void Form1_Load ( object sender, EventArgs e ) {
			// Open the popup.
			aniForm.Animate( );

			// Start the close timer.
			timer1.Start( );
		}

		/// <summary>
		/// Called when the close timer ticks.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event args.</param>
		void timer1_Tick ( object sender, EventArgs e ) {
			// Request that the form close.
			aniForm.RequestClose( );

			// Stop the timer.
			timer1.Stop( );

			// Close this form.
			Close( );
		}
	}
}
