// Stand-in for UnityScript's built-in functions, not that library: parseInt only.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>A text that is no whole number gives 0.</summary>
		public static int parseInt(string value) => int.TryParse(value, out int number) ? number : 0;
	}
}
