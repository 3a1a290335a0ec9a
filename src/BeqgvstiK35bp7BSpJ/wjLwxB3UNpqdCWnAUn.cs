// The obfuscator's init helper: its callers run it first in constructors; here it has nothing to do.
namespace BeqgvstiK35bp7BSpJ
{
	internal static class wjLwxB3UNpqdCWnAUn
	{
		internal static void xiCY6VwzN0RER()
		{
		}
	}
}
