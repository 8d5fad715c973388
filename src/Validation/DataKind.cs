/*
 * The value kinds a rule names; DefaultValidator parses them ignoring case.
 */
namespace Validation
{
    /// <summary>
    /// 验证类型
    /// </summary>
    enum DataKind
    {
        Bool,
        DateTime,
        Numeric,
        FixedLength,
        String,
    }
}
