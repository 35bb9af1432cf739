/*
 * Splits a string into tokens: each special character becomes its own one-character token, spaces
 * only end the current token, and any other run of characters is gathered into one token. Tokens
 * come back as strings in source order, so "2+ 3.5" with '+' special gives "2", "+", "3.5".
 */
using System;
using System.Collections;

namespace StringParser
{
	public abstract class StringTokenizer
	{
		public static ArrayList TokenizeToArrayList(string sourceString, char[] specialCharacters)
		{
			ArrayList result = new ArrayList();

			string tempString = "";

			sourceString = sourceString.Trim();

			for (int i = 0; i < sourceString.Length; i++)
			{
				if (IsSpecialCharacter(sourceString[i], specialCharacters))
				{
					if (!tempString.Equals(""))
					{
						result.Add(tempString);
						tempString = "";
					}
					result.Add(sourceString[i].ToString());
				}
				else if (sourceString[i].Equals(' '))
				{
					if (!tempString.Equals(""))
					{
						result.Add(tempString);
						tempString = "";
					}
				}
				else
				{
					tempString = tempString + sourceString[i].ToString();
				}
			}
			// A token still open when the input ends is added here, as "3.5" in the example above.
			if (!tempString.Equals(""))
			{
				result.Add(tempString);
			}

			return result;
		}

		public static bool IsSpecialCharacter(char testChar, char[] specialCharacters)
		{
			foreach (char cur in specialCharacters)
			{
				if (testChar.Equals(cur))
					return true;
			}

			return false;
		}
	}
}
