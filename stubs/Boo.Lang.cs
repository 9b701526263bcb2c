// Stand-in for Boo's runtime, which no package serves here: only the member that the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Boo's string plus number: the string followed by the number, so "0" and 7 give "07".
		/// </summary>
		public static string op_Addition(string lhs, int rhs)
		{
			return lhs + rhs;
		}
	}
}
