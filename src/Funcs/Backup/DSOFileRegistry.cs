/*
 * Checks whether the COM class with a fixed CLSID is registered under the WOW6432Node CLSID key of
 * HKEY_CLASSES_ROOT, and if not, registers the DSOFile DLL from the application's System folder by
 * running regsvr32. Submit returns true when the class is already registered or when regsvr32
 * exits with code 0; otherwise it shows a message box and returns false.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Spirit.Funcs.Backup;

public class DSOFileRegistry
{
	private static bool Validate()
	{
		RegistryView view;
		if (Environment.Is64BitOperatingSystem)
		{
			view = RegistryView.Registry64;
		}
		else
		{
			view = RegistryView.Registry32;
		}
		RegistryKey registryKey = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, view);
		string name = string.Format("WOW6432Node\\CLSID\\{0}", "{C1425E09-0788-44C9-A9EE-A8B4ADDDE99B}");
		return registryKey.OpenSubKey(name) != null;
	}

	public static bool Submit()
	{
		try
		{
			if (Validate())
			{
				return true;
			}
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "regsvr32";
			string path = "System\\DSOFile-1.0.dll";
			string dllPath = Path.Combine(System.Windows.Forms.Application.StartupPath, path);
			if (!File.Exists(dllPath))
			{
				MessageBox.Show("文件不存在，请检查程序的完整性！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			// -s keeps regsvr32 from showing its own dialog, and the quotes keep a startup path
			// containing spaces as one argument.
			process.StartInfo.Arguments = "-s \"" + dllPath + "\"";
			process.Start();
			process.WaitForExit();
			// Any nonzero exit code is reported to the user as missing administrator rights.
			bool registered = process.ExitCode == 0;
			process.Close();
			process.Dispose();
			if (!registered)
			{
				MessageBox.Show("请以管理员身份运行程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return registered;
		}
		catch
		{
			// An exception, such as regsvr32 failing to start, is reported the same way as a
			// failed registration.
			MessageBox.Show("请以管理员身份运行程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}
	}
}
