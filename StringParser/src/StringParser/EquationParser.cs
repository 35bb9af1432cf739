using System;
using System.Collections;

namespace StringParser
{
	/// <summary>
	/// Evaluates an arithmetic expression without a leading "=". Each call rebuilds the shared tree
	/// before evaluating it.
	/// </summary>
	public static class EquationParser
	{
		private static ParseNode ParseTree;

		private static char[] SpecialCharacters =
				new char[] {'(', ')', '+', '-', '*', 'X', 'x', '/', '^'};

		public static double Parse(string expression)
		{
			expression = expression.Trim();
			ArrayList tokens = StringTokenizer.TokenizeToArrayList(expression, SpecialCharacters);
			ParseTree = new ParseNode(); //make sure it's cleared before using it
			ParseTree.ParseArrayList(tokens);
			return ParseTree.Value();			
		}

		/// <summary>
		/// A leaf holds numberValue and an empty operation. An inner node applies operation to its
		/// two children.
		/// </summary>
		private class ParseNode
		{
			public string 			operation;
			public ParseNode 	LeftExpression;
			public ParseNode 	RightExpression;
			public double 	numberValue;

			public ParseNode()
			{
				operation = "";
				LeftExpression = null;
				RightExpression = null;
				numberValue = 0;
			}

			public double Value()
			{
				if (operation.Equals("")) //This must be a number.
					return numberValue;
				else
					return DoOperation(LeftExpression.Value(), RightExpression.Value());
			}

			private double DoOperation(double leftValue, double rightValue)
			{
				switch (operation)
				{
					case "+":
						return leftValue + rightValue;
					case "-":
						return leftValue - rightValue;
					case "*":
					case "X":
					case "x":
						return leftValue * rightValue;
					case "/":
						return leftValue / rightValue;
					case "^":
						return Math.Pow(leftValue, rightValue);
					default:
						// Unreachable from ParseArrayList, which sets only the listed operators.
						return 0;
				}
			}

			public void ParseArrayList(ArrayList tokenList)
			{
				//if this is a single number
				if (tokenList.Count == 1)//must be a number
				{
					// Throws on a non-numeric token. Callers treat any exception as an invalid
					// equation.
					numberValue = Convert.ToDouble(tokenList[0].ToString());
					return;
				}

				// The weakest-binding operators are split first, so they end up nearest the root.
				// Bracketed parts are only reached after no operator remains at depth 0.
				if (CheckOperation(tokenList, "+"))
					return;
				if (CheckOperation(tokenList, "-"))
					return;
				if (CheckOperation(tokenList, "*"))
					return;
				if (CheckOperation(tokenList, "X"))
					return;
				if (CheckOperation(tokenList, "x"))
					return;
				if (CheckOperation(tokenList, "/"))
					return;
				if (CheckOperation(tokenList, "^"))
					return;

				//Check if we have a ( )
				if (tokenList[0].Equals("("))
				{
					//we know the list must be ( |tokenList| )
					ParseArrayList(tokenList.GetRange(1, tokenList.Count - 2));
				}
				else // two operands with no operator between them, as "2(3)" or "2 3"
					throw new FormatException("Missing operator");
			}

			/// <summary>
			/// The scan runs from the right, so the rightmost operator at bracket depth 0 becomes
			/// the root. This makes chains group to the left: "8-2-1" is (8-2)-1 = 5.
			/// </summary>
			private bool CheckOperation(ArrayList tokenList, string testOp)
			{
				int parenCount = 0;
				string current = "";
				for(int i = tokenList.Count - 1; i >= 0; i--)
				{
					current = tokenList[i].ToString();
					if (current.Equals("("))
						parenCount ++;
					if (current.Equals(")"))
						parenCount --;

					// A minus right after another operator is the sign of the number that follows
					if (current.Equals("-") && (i > 0) && ("+-*Xx/^".IndexOf(tokenList[i - 1].ToString()) >= 0))
						continue;
					if (current.Equals(testOp) && (parenCount == 0))
					{
						operation = current;
						LeftExpression = new ParseNode();
						//IF this is the "-" operation and there is no first number, set it to zero
						if ((operation == "-") && (i == 0))
							LeftExpression.numberValue = 0;
						else
							LeftExpression.ParseArrayList(tokenList.GetRange(0, i));
						RightExpression = new ParseNode();
						RightExpression.ParseArrayList(tokenList.GetRange(i + 1, tokenList.Count - (i + 1)));
						return true;
					}
				}
				return false;
			}
		}
	}
}
