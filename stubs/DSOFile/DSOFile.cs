// Stand-in for Interop.DSOFile.dll, the interop types of the COM server dsofile.dll (OLE document properties), holding only
// the members Spirit's Backup (FileNameMgr) uses. The coclass GUID is the CLSID FileNameMgr creates; the interface GUIDs are
// this stand-in's own. The objects are made by the native stand-in dsofile.c (libole32.dll.so), whose vtables follow the
// members here in the same order. Mono cannot enumerate an imported interface through IEnumerable, so CustomProperties
// declares its own GetEnumerator for foreach.
using System.Runtime.InteropServices;

namespace DSOFile
{
	public enum dsoFileOpenOptions
	{
		dsoOptionOpenReadOnlyIfNoWriteAccess = 4
	}

	[ComImport, Guid("0AECBAB7-AECF-4A72-AB0E-68DB925C62E1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _OleDocumentProperties
	{
		void Open(string sfilename, bool ReadOnly, dsoFileOpenOptions Options);
		void Close(bool SaveBeforeClose);
		void Save();
		CustomProperties CustomProperties { get; }
	}

	[ComImport, Guid("0AECBAB7-AECF-4A72-AB0E-68DB925C62E1"), CoClass(typeof(OleDocumentPropertiesClass))]
	public interface OleDocumentProperties : _OleDocumentProperties
	{
	}

	[ComImport, Guid("C1425E09-0788-44C9-A9EE-A8B4ADDDE99B"), ClassInterface(ClassInterfaceType.None)]
	public class OleDocumentPropertiesClass
	{
	}

	[ComImport, Guid("B8893240-7FF5-4C48-A3A1-E42325F9B5C9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CustomProperties
	{
		int Count { get; }
		CustomProperty this[object Index] { get; }
		CustomProperty Add(string sPropName, ref object Value);
		CustomPropertiesEnumerator GetEnumerator();
	}

	[ComImport, Guid("746C0454-E603-4C4B-9D37-8EEFAA533796"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CustomPropertiesEnumerator
	{
		CustomProperty Current { get; }
		bool MoveNext();
	}

	[ComImport, Guid("90447A5D-D066-43FD-9074-70C482D11942"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CustomProperty
	{
		string Name { get; }
		object Value { get; }
		void Remove();
	}
}
