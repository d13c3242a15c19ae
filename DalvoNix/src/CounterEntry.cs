internal sealed partial class CounterEntry : EntryBase
{
	private int carry;
	/// <summary>
	/// Sets nothing, so carry starts at its default of zero.
	/// </summary>
	public CounterEntry()
	{
	}
}

/// <summary>
/// Memberless abstract base that CounterEntry derives from.
/// </summary>
internal abstract class EntryBase
{
}
