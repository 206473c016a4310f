using System;
using System.Security.Cryptography;
using System.Text;
namespace Dralenix
{
  public class Crypt
  {
    /// <summary>
    /// Returns 32 lowercase hex characters. The bytes come from Encoding.Default, the machine's
    /// ANSI code page, so the same non-ASCII text can hash differently on machines with other
    /// locale settings.
    /// </summary>
    public static string GetMD5Hash(string text)
    {
      MD5 md5Hash = MD5.Create();
      // Convert the input string to a byte array and compute the hash.
      byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(text));

      // Create a new Stringbuilder to collect the bytes and create a string.
      StringBuilder sBuilder = new StringBuilder();

      // Loop through each byte of the hashed data and format each one as a hexadecimal string.
      for (int i = 0; i < data.Length; i++)
      {
        sBuilder.Append(data[i].ToString("x2"));
      }
      // Return the hexadecimal string.
      return sBuilder.ToString();
    }
  }
}
