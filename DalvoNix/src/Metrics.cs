/// <summary>
/// Holds a row, a column and an offset as public integers.
/// </summary>
sealed class
Metrics
{
    public int
    Row;

    public int
    Column;

    public int
    Offset;

    public Metrics() { }
}
