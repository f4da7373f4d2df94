// Stand-in for the SBS math library: the one function that the game calls, written from its caller.
namespace SBS.Math
{
	public static class SBSMath
	{
		/// <summary>The fractional part of x, in [0, 1).</summary>
		public static float Frac(float x) { return x - (float)System.Math.Floor(x); }
	}
}
