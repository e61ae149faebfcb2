/// <summary>
/// Written only so that StringTable2 compiles: the sequence that feeds its seed belongs with its
/// resource, which is not in the repository, so this yields nothing.
/// </summary>
internal static class CounterRange
{
	internal sealed class CounterSeed : IIndexable<int>, IIndexedValue<int>
	{
		public int Seed;

		public CounterSeed(int state)
		{
		}

		public IIndexedValue<int> GetEnumerator()
		{
			return this;
		}

		public bool MoveNext()
		{
			return false;
		}

		public int GetCurrent()
		{
			return 0;
		}

		public void Dispose()
		{
		}
	}
}
