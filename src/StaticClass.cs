namespace AssemblyCSharp
{
	public static class StaticClass
	{
		// The race score.
		public static float score;
	}
}
