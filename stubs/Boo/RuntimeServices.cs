// Stand-in for Boo's runtime (Boo.Lang.Runtime), which scripts converted from UnityScript call for "+" on strings.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
