using System;
using System.Web.Security;
using System.IO;
using System.Security.Cryptography;

namespace Selnevan.Security {
	/// <summary>
	/// 哈希计算
	/// </summary>
	public static class HashProvider {
		/// <summary>
		/// 获取文字的MD5哈希字符串
		/// </summary>
		/// <param name="txt"></param>
		/// <returns></returns>
		public static string ToHashString(string txt) {
			// The result is 32 uppercase hexadecimal characters, which is why the overload below
			// caps charCount at 32.
			return FormsAuthentication.HashPasswordForStoringInConfigFile(txt, "MD5");
		}
		/// <summary>
		/// 获取文字的MD5哈希字符串的前charCount个字符
		/// </summary>
		/// <param name="txt"></param>
		/// <returns></returns>
		public static string ToHashString(string txt, int charCount) {
			// Zero is allowed and yields an empty string.
			if (charCount < 0 || charCount > 32)
				throw new ArgumentOutOfRangeException("charCount");
			return ToHashString(txt).Substring(0, charCount);
		}
		/// <summary>
		/// 从filename中读取出字节然后计算Hashcode
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static string HashFromFile(string filename) {
			//创建MD5对象
			byte[] bytes;
			using (MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider()) {
				//计算哈希值
				bytes = md5CSP.ComputeHash(File.ReadAllBytes(filename));
			}
			// BitConverter gives "AB-CD-..." pairs; removing the dashes leaves 32 uppercase hex
			// characters, the same form as ToHashString.
			string txt = BitConverter.ToString(bytes);
			// The whole file is read into memory before hashing, so very large files cost their
			// full size in memory.
			return txt.Replace("-", "");
		}
		/// <summary>
		/// 从stream中计算Hashcode
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public static string HashFromStream(Stream stream) {
			//创建MD5对象
			byte[] bytes;
			using (MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider()) {
				//计算哈希值
				bytes = md5CSP.ComputeHash(stream);
			}
			// Hashing reads from the stream's current position to its end.
			string txt = BitConverter.ToString(bytes);
			return txt.Replace("-", "");
		}
		/// <summary>
		/// 从bytes中计算Hashcode
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static string HashFromBytes(byte[] bytes) {
			//创建MD5对象
			byte[] newbytes;
			using (MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider()) {
				//计算哈希值
				newbytes = md5CSP.ComputeHash(bytes);
			}
			string txt = BitConverter.ToString(newbytes);
			return txt.Replace("-", "");
		}
	}
}
