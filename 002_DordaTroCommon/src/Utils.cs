using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace DordaTro.Common
{
	/// <summary>
	/// Static helpers shared by every part: folders and files, strings, serialization of the
	/// licence and XML documents.
	/// </summary>
	public static class Utils
	{
		#region Folders and files

		public static void ForceDirectories(string path)
		{
			if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
				Directory.CreateDirectory(path);
		}

		public static string[] GetSubFolders(string path)
		{
			if (!Directory.Exists(path))
				return new string[0];
			return Directory.GetDirectories(path).Select(Path.GetFileName).ToArray();
		}

		public static string AddTrailingBackSlash(string path)
		{
			path = NonNullString(path);
			if (path.Length > 0 && path[path.Length - 1] != Path.DirectorySeparatorChar && path[path.Length - 1] != '\\')
				path += Path.DirectorySeparatorChar;
			return path;
		}

		/// <summary>
		/// Gives "name (2).ext", "name (3).ext" … when the file already exists.
		/// </summary>
		public static string GetUniqueFileName(string fileName)
		{
			string dir = Path.GetDirectoryName(fileName);
			string name = Path.GetFileNameWithoutExtension(fileName);
			string ext = Path.GetExtension(fileName);
			for (int i = 2; File.Exists(fileName) || Directory.Exists(fileName); i++)
				fileName = Path.Combine(dir, String.Format("{0} ({1}){2}", name, i, ext));
			return fileName;
		}

		/// <summary>
		/// A side name beside the file that no file holds yet: "file.ext.bak", "file.ext.1.bak" …
		/// </summary>
		public static string GetBackupFileName(string fileName)
		{
			string result = fileName + ".bak";
			for (int i = 1; File.Exists(result); i++)
				result = String.Format("{0}.{1}.bak", fileName, i);
			return result;
		}

		public static void BackupFile(string fileName)
		{
			BackupFile(fileName, false);
		}

		/// <summary>
		/// Copies the file to its backup name, or moves it there, so the original name is free.
		/// </summary>
		public static void BackupFile(string fileName, bool move)
		{
			if (!File.Exists(fileName))
				return;
			string backupFileName = GetBackupFileName(fileName);
			if (move)
				File.Move(fileName, backupFileName);
			else
				File.Copy(fileName, backupFileName);
		}

		public static bool IsFileNameValid(string fileName)
		{
			return !string.IsNullOrWhiteSpace(fileName)
				&& fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
				&& fileName.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) < 0;
		}

		public static bool IsPathNameValid(string pathName)
		{
			return !string.IsNullOrWhiteSpace(pathName) && pathName.IndexOfAny(Path.GetInvalidPathChars()) < 0;
		}

		public static void CopyStream(Stream source, Stream destination)
		{
			source.CopyTo(destination);
		}

		public static void StartBrowseProcess(string fileName, bool waitForExit, bool useShellExecute)
		{
			ProcessStartInfo info = new ProcessStartInfo(fileName) { UseShellExecute = useShellExecute };
			// Under Mono there is no shell to open a document, so xdg-open is asked instead.
			if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(fileName))
				info = new ProcessStartInfo("xdg-open", QuoteString(fileName, "\"")) { UseShellExecute = false };
			using (Process process = Process.Start(info))
			{
				if (waitForExit && process != null)
					process.WaitForExit();
			}
		}

		#endregion

		#region Strings

		public static string NonNullString(string s)
		{
			return s ?? String.Empty;
		}

		public static string NullString(string s)
		{
			return string.IsNullOrEmpty(s) ? null : s;
		}

		public static string TrimString(string s)
		{
			return s == null ? null : s.Trim();
		}

		/// <summary>
		/// Wraps s in the quote q and doubles any closing quote inside it; "[" closes with "]".
		/// </summary>
		public static string QuoteString(string s, string q)
		{
			string closingQuote = (q == "[") ? "]" : q;
			s = NonNullString(s).Replace(closingQuote, closingQuote + closingQuote);
			return String.Format("{0}{1}{2}", q, s, closingQuote);
		}

		/// <summary>
		/// Quotes s when it is empty or is not a plain identifier (letters, digits, _ and not
		/// starting with a digit); with onlyIfNeeded false it is always quoted.
		/// </summary>
		public static string QuoteStringIfNeeded(string s, string q, bool onlyIfNeeded)
		{
			if (onlyIfNeeded && !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^[A-Za-z_][A-Za-z0-9_]*$"))
				return s;
			return QuoteString(s, q);
		}

		/// <summary>
		/// Removes the quotes that QuoteString puts ('…', "…" or […]) and undoubles the closing
		/// quote; any other string is returned as it is.
		/// </summary>
		public static string UnquoteString(string s)
		{
			if (s == null || s.Length < 2)
				return s;
			char open = s[0];
			char close = open == '[' ? ']' : open;
			if ((open != '\'' && open != '"' && open != '[') || s[s.Length - 1] != close)
				return s;
			return s.Substring(1, s.Length - 2).Replace(new string(close, 2), close.ToString());
		}

		/// <summary>
		/// Unquotes a literal; null stays null.
		/// </summary>
		public static string UnpackString(string s)
		{
			return UnquoteString(TrimString(s));
		}

		public static string[] SplitString(string s, char separator)
		{
			return s == null ? null : s.Split(separator);
		}

		public static bool IsRtf(string s)
		{
			return s != null && s.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal);
		}

		/// <summary>
		/// "CamelCaseName" gives "Camel Case Name".
		/// </summary>
		public static string DecorateDisplayText(string s)
		{
			if (s == null)
				return null;
			return TrimString(Regex.Replace(s, "(?<=[a-z0-9])[A-Z]", " $0").Replace('_', ' '));
		}

		public static int ValueInRange(int value, int min, int max)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		/// <summary>
		/// Replaces each $(Name) in the text with the value of that define.
		/// </summary>
		public static string ReplaceDefinesInLine(string text, IDictionary<string, string> defines)
		{
			if (string.IsNullOrEmpty(text) || defines == null)
				return text;
			return Regex.Replace(text, @"\$\((\w+)\)", m =>
			{
				string value;
				return defines.TryGetValue(m.Groups[1].Value, out value) ? value : m.Value;
			});
		}

		private static string UniqueName(string name, Func<string, bool> exists)
		{
			string result = name;
			for (int i = 1; exists(result); i++)
				result = name + i;
			return result;
		}

		/// <summary>
		/// Adds the value under the key, or under key1, key2 … when the key is taken; returns the key
		/// used.
		/// </summary>
		public static string AddUniqueKey<T>(IDictionary<string, T> dictionary, string key, T value)
		{
			key = UniqueName(key, dictionary.ContainsKey);
			dictionary.Add(key, value);
			return key;
		}

		/// <summary>
		/// Gives a name that the list does not hold (case-insensitively), adding it when add is set.
		/// </summary>
		public static string AddUniqueString(IList<string> list, string s, bool add)
		{
			s = UniqueName(s, n => list.Any(x => String.Equals(x, n, StringComparison.CurrentCultureIgnoreCase)));
			if (add)
				list.Add(s);
			return s;
		}

		/// <summary>
		/// The same for a list kept sorted, searched with a binary search.
		/// </summary>
		public static string AddUniqueStringSorted(List<string> list, string s, StringComparison comparison, bool add)
		{
			Comparison<string> compare = (x, y) => String.Compare(x, y, comparison);
			Func<string, int> find = n => list.BinarySearch(n, Comparer<string>.Create(compare));
			s = UniqueName(s, n => find(n) >= 0);
			if (add)
				list.Insert(~find(s), s);
			return s;
		}

		public static bool ContainsStringKey(IDictionary dictionary, string key, bool caseSensitive)
		{
			foreach (object k in dictionary.Keys)
				if (String.Compare(k as string, key, !caseSensitive) == 0)
					return true;
			return false;
		}

		public static string FontToString(Font font)
		{
			return font == null ? null : new FontConverter().ConvertToInvariantString(font);
		}

		public static Font StringToFont(string s)
		{
			return string.IsNullOrEmpty(s) ? null : (Font)new FontConverter().ConvertFromInvariantString(s);
		}

		#endregion

		#region Controls, resources, connections

		public static T FindTypedParentControl<T>(Control control) where T : Control
		{
			while (control != null && !(control is T))
				control = control.Parent;
			return (T)control;
		}

		/// <summary>
		/// Loads the embedded image whose resource name ends with the suffix, e.g.
		/// "Images.table_16.png"; null when the assembly has none.
		/// </summary>
		public static Image GetEmbeddedResourceImage(Assembly assembly, string suffix)
		{
			string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
			if (name == null)
				return null;
			using (Stream stream = assembly.GetManifestResourceStream(name))
				return new Bitmap(Image.FromStream(stream));
		}

		/// <summary>
		/// Creates a connection of the provider with the connection string; null when the provider
		/// is not registered.
		/// </summary>
		public static DbConnection CreateDbConnection(string providerInvariantName, string connectionString)
		{
			DbProviderFactory factory;
			try
			{
				factory = DbProviderFactories.GetFactory(providerInvariantName);
			}
			catch (Exception)
			{
				return null;
			}
			DbConnection connection = factory.CreateConnection();
			if (connection != null)
				connection.ConnectionString = connectionString;
			return connection;
		}

		public static void CollectGarbage()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		#endregion

		#region XML

		public static void SaveXmlDocument(XmlDocument document, string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create))
				SaveXmlDocument(document, stream);
		}

		public static void SaveXmlDocument(XmlDocument document, Stream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
				document.Save(writer);
		}

		/// <summary>
		/// Reads the text of the element named after the property under the document's root; null
		/// when there is none.
		/// </summary>
		public static string ReadPropertyFromXml(XmlDocument document, string name)
		{
			XmlElement root = document.DocumentElement;
			XmlNode node = root == null ? null : root.SelectSingleNode(name);
			return node == null ? null : node.InnerText;
		}

		public static void WritePropertyToXml(XmlDocument document, string name, string value)
		{
			XmlElement root = document.DocumentElement;
			if (root == null)
				return;
			XmlNode node = root.SelectSingleNode(name) ?? root.AppendChild(document.CreateElement(name));
			node.InnerText = NonNullString(value);
		}

		#endregion

		#region Serialization and licence data

		public static void SerializeObjectToStream(object o, Stream stream)
		{
			new BinaryFormatter().Serialize(stream, o);
		}

		public static T DeserializeObject<T>(Stream stream)
		{
			return (T)new BinaryFormatter().Deserialize(stream);
		}

		public static Guid XorGuids(Guid a, Guid b)
		{
			byte[] x = a.ToByteArray();
			byte[] y = b.ToByteArray();
			for (int i = 0; i < x.Length; i++)
				x[i] ^= y[i];
			return new Guid(x);
		}

		private static SymmetricAlgorithm CreateCipher()
		{
			Aes aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(typeof(Licensing).FullName));
				aes.Key = hash;
				aes.IV = hash.Take(16).ToArray();
			}
			return aes;
		}

		/// <summary>
		/// Encrypts the key-file bytes with AES.
		/// </summary>
		public static byte[] Encrypt(byte[] data)
		{
			using (SymmetricAlgorithm cipher = CreateCipher())
			using (ICryptoTransform transform = cipher.CreateEncryptor())
				return transform.TransformFinalBlock(data, 0, data.Length);
		}

		public static byte[] Decrypt(byte[] data)
		{
			using (SymmetricAlgorithm cipher = CreateCipher())
			using (ICryptoTransform transform = cipher.CreateDecryptor())
				return transform.TransformFinalBlock(data, 0, data.Length);
		}

		/// <summary>
		/// A key given as text is the Base64 form of the encrypted bytes.
		/// </summary>
		public static byte[] DecodeAndDecrypt(string text)
		{
			return Decrypt(Convert.FromBase64String(text.Trim()));
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
			out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags, StringBuilder fileSystemNameBuffer, int nFileSystemNameSize);

		/// <summary>
		/// The serial number of the volume. Under Mono, which has no volumes, it is taken from the
		/// machine id, so it stays the same on every call on one machine.
		/// </summary>
		public static uint GetVolumeSerialNumber(string drive)
		{
			if (Environment.OSVersion.Platform != PlatformID.Unix)
			{
				uint serial, maxLength, flags;
				GetVolumeInformation(drive, null, 0, out serial, out maxLength, out flags, null, 0);
				return serial;
			}
			string id = new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" }.Where(File.Exists).Select(File.ReadAllText).FirstOrDefault();
			using (MD5 md5 = MD5.Create())
				return BitConverter.ToUInt32(md5.ComputeHash(Encoding.UTF8.GetBytes((id ?? Environment.MachineName).Trim() + drive)), 0);
		}

		#endregion
	}
}
