/*
 * Reads, adds and removes one custom document property, named by KEY, on files through the DSOFile
 * COM object created from the CLSID that DSOFileRegistry registers. Each method creates its own
 * OleDocumentProperties instance, opens the file, and releases the COM object in a finally block,
 * so no instance is shared between calls. The stored value is the file's own name at the time of
 * writing, so a later read can be compared with the current name. GetStatus only tests whether the
 * COM object can be created.
 */
using System;
using System.Runtime.InteropServices;

using DSOFile;

namespace Spirit.Funcs.Backup;

public class FileNameMgr
{
	/// <summary>
	/// All three property methods match on this exact string with a case-sensitive comparison, so
	/// changing it hides properties written under the old name.
	/// </summary>
	public static string KEY = "backup_filename";

	public static bool GetStatus()
	{
		DSOFile.OleDocumentProperties oleDocumentProperties = null;
		bool result;
		try
		{
			oleDocumentProperties = (DSOFile.OleDocumentProperties)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("C1425E09-0788-44C9-A9EE-A8B4ADDDE99B")));
			result = true;
		}
		catch
		{
			result = false;
		}
		finally
		{
			if (oleDocumentProperties != null)
			{
				oleDocumentProperties.Close(false);
				Marshal.ReleaseComObject(oleDocumentProperties);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the value of the first property named KEY, or "" when the file cannot be opened, has
	/// no such property, or the value cannot be cast to string; errors on a single property are
	/// swallowed and the scan continues.
	/// </summary>
	public static string GetBackupName(string path)
	{
		DSOFile.OleDocumentProperties oleDocumentProperties = (DSOFile.OleDocumentProperties)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("C1425E09-0788-44C9-A9EE-A8B4ADDDE99B")));
		string result = "";
		try
		{
			// Read-only fallback lets the property be read from files the process cannot write.
			oleDocumentProperties.Open(path, false, DSOFile.dsoFileOpenOptions.dsoOptionOpenReadOnlyIfNoWriteAccess);
			for (int i = 0; i < oleDocumentProperties.CustomProperties.Count; i++)
			{
				try
				{
					DSOFile.CustomProperty customProperty = oleDocumentProperties.CustomProperties[i];
					if (customProperty.Name == KEY)
					{
						result = (string)customProperty.Value;
						break;
					}
				}
				catch
				{
				}
			}
		}
		catch
		{
		}
		finally
		{
			oleDocumentProperties.Close(false);
			Marshal.ReleaseComObject(oleDocumentProperties);
		}
		return result;
	}

	/// <summary>
	/// Removes the first property named KEY and saves; failures while opening or editing are
	/// swallowed and leave the file as it was.
	/// </summary>
	public static void DeleteBackupName(string path)
	{
		DSOFile.OleDocumentProperties oleDocumentProperties = (DSOFile.OleDocumentProperties)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("C1425E09-0788-44C9-A9EE-A8B4ADDDE99B")));
		try
		{
			oleDocumentProperties.Open(path, false, DSOFile.dsoFileOpenOptions.dsoOptionOpenReadOnlyIfNoWriteAccess);
			DSOFile.CustomProperty customProperty = null;
			DSOFile.CustomProperties customProperties = oleDocumentProperties.CustomProperties;
			foreach (DSOFile.CustomProperty item in customProperties)
			{
				if (item.Name == KEY)
				{
					customProperty = item;
					break;
				}
			}
			// When no property matches, nothing is removed but the file is still saved.
			customProperty?.Remove();
			oleDocumentProperties.Save();
			oleDocumentProperties.Close(true);
		}
		catch
		{
		}
		finally
		{
			oleDocumentProperties.Close(true);
			Marshal.ReleaseComObject(oleDocumentProperties);
		}
	}

	/// <summary>
	/// Adds a KEY property holding the file name, e.g. "C:\docs\report.docx" stores "report.docx".
	/// An existing property is not removed first, and unlike the other methods, exceptions reach
	/// the caller.
	/// </summary>
	public static void SetBackupName(string path)
	{
		DSOFile.OleDocumentProperties oleDocumentProperties = (DSOFile.OleDocumentProperties)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("C1425E09-0788-44C9-A9EE-A8B4ADDDE99B")));
		try
		{
			oleDocumentProperties.Open(path, false, DSOFile.dsoFileOpenOptions.dsoOptionOpenReadOnlyIfNoWriteAccess);
			object value = System.IO.Path.GetFileName(path);
			oleDocumentProperties.CustomProperties.Add(KEY, ref value);
			oleDocumentProperties.Save();
		}
		finally
		{
			oleDocumentProperties.Close(true);
			Marshal.ReleaseComObject(oleDocumentProperties);
		}
	}
}
