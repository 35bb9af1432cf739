/*
 * Checks number entry: plain numbers and equations that start with "=", operator precedence, unary
 * minus, rejected forms, and the validating handler that writes an equation's value back into its
 * box.
 */
using System.ComponentModel;
using System.Windows.Forms;
using StringParser;
using Xunit;

namespace AlveVan.Tests
{
	public class StringParserTests
	{
		[Fact]
		public void NumberEntryTakesNumbersAndEquations()
		{
			Assert.True(ValidateString.CheckTextInput("12.5"));
			Assert.Equal(12.5, ValidateString.GetTextInput("12.5"));
			// Precedence: 3*4 = 12, then 2 + 12 = 14.
			Assert.Equal(14, ValidateString.GetTextInput("=2+3*4"));
			Assert.Equal(9, ValidateString.GetTextInput("=(1+2)^2"));
			// A minus right after an operator, as in "=2*-3" or "=2^-1", is read as a sign.
			Assert.Equal(-6, ValidateString.GetTextInput("=2*-3"));
			Assert.Equal(0.5, ValidateString.GetTextInput("=2^-1"));
			// Implicit multiplication and space-separated operands are both rejected.
			Assert.False(ValidateString.CheckTextInput("=2(3)"));
			Assert.False(ValidateString.CheckTextInput("=2 3"));
			Assert.False(ValidateString.CheckTextInput("twelve"));
			// Unreadable input gives 0.
			Assert.Equal(0, ValidateString.GetTextInput("twelve"));
		}

		[Fact]
		public void ValidatingHandlerReplacesEquationWithItsValue()
		{
			TextBox box = new TextBox();
			box.Text = "=10/4";
			CancelEventArgs e = new CancelEventArgs();
			ValidateString.CheckTextInput(box, e, "1");
			Assert.False(e.Cancel);
			// 10/4 = 2.5 replaces the equation in the box, and the event is not cancelled.
			Assert.Equal("2.5", box.Text);
		}
	}
}
