/*
 * XORs every character of a string with a key, but only for callers inside its own assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string text, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder builder = new StringBuilder();
		foreach (char c in text)
		{
			// The char cast keeps the low 16 bits of the XOR.
			builder.Append((char)(c ^ key));
		}
		return builder.ToString();
	}
}
