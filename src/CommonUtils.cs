using System;
using System.Security.Cryptography;
using System.Text;

public class CommonUtils
{
	public static string Md5(string str)
	{
		// MD5 of the UTF-8 bytes, as 32 lowercase hex digits.
		return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(str))).ToLowerInvariant();
	}
}
