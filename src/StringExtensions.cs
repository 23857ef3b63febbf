#region Using directives

using System.Linq;
using System.Text;
#endregion

namespace ExportZD
{
	public static class StringExtensions
	{
		/// <summary>
		/// The MD5 hash of the string's UTF-8 bytes, as lower-case hex.
		/// </summary>
		public static string MD5(this string value)
		{
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(value)).Select(b => b.ToString(@"x2")));
			}
		}

		/// <summary>
		/// The digits of a tax number written with dashes, spaces or a country prefix, for example
		/// "PL 123-456-32-18" gives "1234563218".
		/// </summary>
		public static string GetNIP(this string value)
		{
			return new string(value.Where(char.IsDigit).ToArray());
		}
	}
}
