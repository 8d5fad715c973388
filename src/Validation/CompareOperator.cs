/*
 * The comparison a compare rule applies, named in rule text such as "GreaterThan".
 */
namespace Validation
{
    /// <summary>
    /// 比较规则
    /// </summary>
    enum CompareOperator
    {
        Eq,
        Neq,
        GreaterThan,
        LessThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
    }
}
