/*
 * Splits a price string into currency text and a number.
 */
using UnityEngine;
using System.Text.RegularExpressions;
namespace Stuff
{
public class String{

		public static void ParseValueAndCurrency(string s, out string currency, out double val)
		{
		currency = Regex.Replace(s, "[0-9.]", string.Empty);
		// Currency keeps every character except digits and dots, and the number parses the rest,
		// so "$1.99" gives "$" and 1.99; a failed parse leaves val at 0.
		double.TryParse(Regex.Replace(s, "[^0-9.]", string.Empty), out val);
		}
		
}
}
