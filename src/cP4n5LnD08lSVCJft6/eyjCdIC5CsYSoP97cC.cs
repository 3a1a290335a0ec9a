// The obfuscator's string decryptor: yqDDh6Tffr(id) reads the same table as Spirit.Funcs.StringTable.Get(id).
namespace cP4n5LnD08lSVCJft6
{
	internal static class eyjCdIC5CsYSoP97cC
	{
		internal static string yqDDh6Tffr(int id) => global::Spirit.Funcs.StringTable.Get(id);
	}
}
