/*
 * Filters keystrokes typed into a grid cell's text box according to InputType. A rejected key is
 * marked handled so the base text box ignores it, while control characters such as Backspace
 * always pass.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
	public class DataGridViewRestrictedInputTextBoxEditingControl : DataGridViewTextBoxEditingControl
	{
		public DataGridViewRestrictedInputTextBoxEditingControl()
			: base()
		{
		}

		public RestrictedInputType InputType
		{
			get;
			set;
		}

		// Used to prevent invalid key presses during editing
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (InputType == RestrictedInputType.Any || e.Handled)
			{
				// Allow keypress to go through
				base.OnKeyPress(e);
				return;
			}

			switch (InputType)
			{
				case RestrictedInputType.IntegerNonNegative:
					if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
						e.Handled = true;
					
					break;
				case RestrictedInputType.Integer:
					// A minus sign is accepted only while the cell text is empty, so it can start
					// a number but never follow a digit.
					if ((!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) && !(e.KeyChar == '-' && Text == ""))
						e.Handled = true;
					
					break;
				case RestrictedInputType.DecimalNonNegative:
					if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(e.KeyChar == '.' && Text != ""))
						e.Handled = true;
					
					break;
				case RestrictedInputType.Decimal:
					// With empty text only a digit or '-' passes; once text exists '.' is accepted
					// instead, so "-.5" is typed as '-', '.', '5'.
					if ((!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) && (Text == "" ? e.KeyChar != '-' : e.KeyChar != '.'))
						e.Handled = true;
					
					break;
			}

			base.OnKeyPress(e);
		}
	}
}
