using System;
using System.IO;

namespace A
{
	/// <summary>
	/// Stand-in for the decryptor of an embedded assembly. Every class is compiled into the program,
	/// so nothing is decrypted: it refuses.
	/// </summary>
	internal class ResourceDecryptor
	{
		public static byte[] Decrypt(long key, Stream stream)
		{
			throw new NotSupportedException("No embedded assembly is decrypted.");
		}
	}
}
