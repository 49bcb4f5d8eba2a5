/*
 * Serves assemblies stored as manifest resources of this assembly through the current AppDomain's
 * AssemblyResolve event. Initialize creates one resolver, guarded by a static flag, and the
 * constructor subscribes the handler. For each request, the handler trims the name, keeps the part
 * before the first comma, encodes it as UTF-16 and MD5-hashes it. The Base64 hash, appended to a
 * fixed prefix, gives the resource name. The resource bytes go to Assembly.Load and are cached in
 * a Hashtable by short name, so later requests for that name return the cached assembly.
 */
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System;
using System.Collections;

namespace EmbeddedAssemblies
{
	internal class EmbeddedAssemblyResolver
	{
		/// <summary>
		/// Cache from short name to loaded assembly, created lazily on the first resolve request.
		/// </summary>
		private Hashtable loadedAssemblies;

		/// <summary>
		/// Set before construction, so repeated Initialize calls do not subscribe the handler
		/// again.
		/// </summary>
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmbeddedAssemblyResolver()
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			currentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			if (!initialized)
			{
				initialized = true;
				new EmbeddedAssemblyResolver();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			if (loadedAssemblies == null)
			{
				loadedAssemblies = new Hashtable();
			}
			if (loadedAssemblies[GetShortName((string)TrimText(args.Name))] == null)
			{
				try
				{
					System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = true;
					System.Security.Cryptography.MD5 mD = new System.Security.Cryptography.MD5CryptoServiceProvider();
					byte[] bytes = System.Text.Encoding.Unicode.GetBytes(GetShortName(args.Name.Trim()));
					// A 16-byte MD5 hash is 24 Base64 characters ending in "==", so every resource
					// name is the prefix plus 24 characters.
					string name = "b0494a1f-4bd3-" + System.Convert.ToBase64String((byte[])ComputeHash(mD, bytes));
					Type typeFromHandle = typeof(EmbeddedAssemblyResolver);
					Assembly assembly = typeFromHandle.Assembly;
					// Null when no resource has that name; nothing is cached and the handler
					// returns null.
					Stream manifestResourceStream = assembly.GetManifestResourceStream(name);
					if (manifestResourceStream != null)
					{
						try
						{
							BinaryReader binaryReader = new BinaryReader(manifestResourceStream);
							((Stream)GetBaseStream(binaryReader)).Position = 0L;
							byte[] array = new byte[manifestResourceStream.Length];
							binaryReader.Read(array, 0, array.Length);
							binaryReader.Close();
							Assembly assembly2 = (Assembly)LoadAssembly(array);
							// Keyed by the loaded assembly's own short name, which the lookup
							// below must match.
							loadedAssemblies.Add(GetShortName(assembly2.FullName.Trim()), assembly2);
						}
						catch
						{
						}
					}
				}
				catch (Exception)
				{
				}
			}
			string text = "";
			string text2 = "";
			Assembly result = null;
			try
			{
				text = args.Name.Trim();
				text2 = GetShortName(text);
				// Unknown names leave result null, telling the runtime this handler did not
				// resolve them.
				if (loadedAssemblies[text2] != null)
				{
					result = (Assembly)loadedAssemblies[text2];
				}
			}
			catch
			{
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetShortName(string fullName)
		{
			string text = (string)TrimText(fullName);
			// With no comma, the whole trimmed name is the short name.
			int num = text.IndexOf(',');
			if (num >= 0)
			{
				text = (string)Cut(text, 0, num);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EmbeddedAssemblyResolver()
		{
		}

		/// <summary>
		/// These helpers take and return object, so callers cast the results back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeHash(object algorithm, object data)
		{
			return ((System.Security.Cryptography.HashAlgorithm)algorithm).ComputeHash((byte[])data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseStream(object reader)
		{
			return ((System.IO.BinaryReader)reader).BaseStream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadAssembly(object rawAssembly)
		{
			return System.Reflection.Assembly.Load((byte[])rawAssembly);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Cut(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}
	}
}
