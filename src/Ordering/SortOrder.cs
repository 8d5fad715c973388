namespace Ordering
{
    /// <summary>
    /// 排序方式
    /// </summary>
    internal enum SortOrder : int
    {
        Ascending = 0,
        Descending = 1,
    }
}
