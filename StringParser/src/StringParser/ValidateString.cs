using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows.Forms;

namespace StringParser
{
	public abstract class ValidateString
	{
		public static bool ValidateStringToDouble(string testString)
		{
			// Matches digits with an optional fraction, as "12.5"; the next pattern covers a bare
			// leading point, as ".5". Signs fail both.
			Regex numberDecimal = new Regex(@"^[0-9]+(\.[0-9]+)?$");
			Regex numberZeroDecimal = new Regex(@"^\.[0-9]+$");

			return (numberDecimal.IsMatch(testString) || numberZeroDecimal.IsMatch(testString));
		}

		public static bool ValidateStringToInt(string testString)
		{
			Regex numberInteger = new Regex(@"^[0-9]+$");

			return (numberInteger.IsMatch(testString));
		}

		public static void CheckTextInput(Control control, CancelEventArgs e, string oldValue)
		{
			if (control.Text.Length > 0)
			{
				if (control.Text[0].Equals('='))
				{
					try
					{
						control.Text = EquationParser.Parse(control.Text.Substring(1)).ToString();
					}
					catch
					{
						MessageBox.Show("Invalid equation! Valid operands:\r\n+\tAddition\r\n"
								+ "-\tSubtraction\r\n*, X or x\tMultipliation\r\n/\tDivision\r\n"
								+ "^\tPower",
								"Error");
						e.Cancel = true;
						control.Text = oldValue;
						// Only ComboBox is told apart; any other control is cast to TextBox.
						if (control.GetType().Equals(typeof(ComboBox)))
							((ComboBox)control).SelectAll();
						else
							((TextBox)control).SelectAll();
					}
					// Returning skips the number check below, so an evaluated equation is not
					// converted again.
					return;
				}
			}
			try
			{
				Convert.ToDouble(control.Text);
			}
			catch
			{
				MessageBox.Show("You have entered an invalid number!", "Error");
				e.Cancel = true;
				control.Text = oldValue;
				if (control.GetType().Equals(typeof(ComboBox)))
					((ComboBox)control).SelectAll();
				else
					((TextBox)control).SelectAll();
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether the testString is valid, either as a numeric value or
		/// an equation.
		/// </summary>
		/// <param name="testString">The string to test to see if it contains a valid numeric value.</param>
		public static bool CheckTextInput(string testString)
		{
			if (testString.Length > 0)
			{
				if (testString[0].Equals('='))
				{
					try
					{
						EquationParser.Parse(testString.Substring(1));
						return true;
					}
					catch
					{
						return false;
					}
				}
			}
			try
			{
				Convert.ToDouble(testString);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static double GetTextInput(string testString)
		{
			// Invalid or empty input returns 0; an equation is parsed here and again below.
			if (!ValidateString.CheckTextInput(testString))
				return 0;

			if (testString.Length > 0)
			{
				if (testString[0].Equals('='))
				{
					return EquationParser.Parse(testString.Substring(1));
				}
			}
			return Convert.ToDouble(testString);
		}
	}
}
