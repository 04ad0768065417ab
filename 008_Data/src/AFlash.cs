/*
 * Exposes a char array as a column where each row's value is that row's character as a string.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using Symbols;
using Core;
using AppLogs;

namespace Data
{
public class AFlash : AValue
{
	char[] flash;
	public AFlash(char[] tick)
	{
		this.flash = tick;
	}
	public override string Value(int row)
	{
		return this.flash[row].ToString();
	}
}
}
