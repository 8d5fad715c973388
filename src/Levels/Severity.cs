/*
 * Three ordered severity levels stored as int, from Low (0) up to High (2).
 */
namespace Levels
{
    /// <summary>
    /// 级别
    /// </summary>
    internal enum Severity : int
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }
}
