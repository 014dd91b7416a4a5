/*
 * The static constructor hooks the current AppDomain's assembly and resource resolve events. It
 * then loads an assembly named after the executing assembly's simple name plus '&'. When that name
 * cannot be found normally, OnAssemblyResolve loads a manifest resource of the same name, passed
 * through ResourceDecryptor.Decrypt. Later resource lookups are answered by OnResourceResolve from
 * the loaded assembly. Initialize is empty, so calling it only forces the static constructor to
 * run.
 */
using System;
using System.IO;
using System.Reflection;

namespace A
{
	internal class EmbeddedAssemblyLoader
	{
		private static readonly Assembly embeddedAssembly;

		static EmbeddedAssemblyLoader()
		{
			// The handlers are registered before the Load call so that the load itself can be
			// resolved through them.
			AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(EmbeddedAssemblyLoader.OnResourceResolve);
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(EmbeddedAssemblyLoader.OnAssemblyResolve);
			string str = EmbeddedAssemblyLoader.GetResourceName(Assembly.GetExecutingAssembly());
			EmbeddedAssemblyLoader.embeddedAssembly = Assembly.Load(str);
		}

		public EmbeddedAssemblyLoader()
		{
		}

		internal static void Initialize()
		{
		}

		private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string str = EmbeddedAssemblyLoader.GetResourceName(executingAssembly);
			// Matching by prefix accepts full display names, such as "App&, Version=..." for an
			// assembly named App.
			if (args.Name.StartsWith(str))
			{
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(str);
				byte[] assemblyBytes = ResourceDecryptor.Decrypt(0x61L, manifestResourceStream);
				return Assembly.Load(assemblyBytes);
			}
			return null;
		}

		private static string GetResourceName(Assembly assembly)
		{
			string fullName = assembly.FullName;
			int num = fullName.IndexOf(',');
			if (num >= 0)
			{
				fullName = fullName.Substring(0, num);
			}
			return fullName + '&';
		}

		private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
		{
			// The loaded assembly is returned only when one of its resources has exactly the
			// requested name. If no assembly was loaded, the null field is returned.
			if (EmbeddedAssemblyLoader.embeddedAssembly != null)
			{
				string[] manifestResourceNames = EmbeddedAssemblyLoader.embeddedAssembly.GetManifestResourceNames();
				int num = 0;
				while (num < manifestResourceNames.Length)
				{
					if (manifestResourceNames[num] != args.Name)
					{
						num++;
					}
					else
					{
						return EmbeddedAssemblyLoader.embeddedAssembly;
					}
				}
				return null;
			}
			return EmbeddedAssemblyLoader.embeddedAssembly;
		}
	}
}
