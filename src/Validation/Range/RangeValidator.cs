/*
 * Checks that a value lies inside an inclusive minimum and maximum and returns an error text, or
 * an empty string when it fits. The parameters are kind, minimum and maximum. Empty values pass at
 * once, then the base class's required check runs. After that the value and both bounds are
 * converted by kind. Strings are bounded by their length and get a message of their own, and every
 * other out-of-range case falls through to a shared message built from the same minimum and
 * maximum.
 */
using System;
using Licensing;

namespace Validation.Range
{
    /// <summary>
    /// 验证器_范围
    /// </summary>
    class RangeValidator : BaseValidate
    {
        public DataKind Kind { get; private set; }
        public object MinValue { get; private set; }
        public object MaxValue { get; private set; }
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="val"></param>
        /// <param name="ps">参数：0，验证类型[DateTime，Numeric，FixedLength，String]，1，最小值，2，最大值</param>
        /// <returns></returns>
        public override string Validate(object val, params string[] ps)
        {
            // The parameters must be exactly three, for example {"Numeric","1","10"}. The bounds
            // are kept as raw text and converted only inside the matching case.
            if (ps.Length != 3)
                throw new ArgumentException(Properties.Resources.Validate_InRange_CustomException_ParameterException);
            //转换验证类型
            Kind = (DataKind)Enum.Parse(typeof(DataKind), ps[0], true);
            //最小值
            MinValue = ps[1];
            //最大值
            MaxValue = ps[2];
            //错误信息
            string errMsg = string.Empty;
            //验证值是否有用
            if (IsEmpty(val) == true)
                return errMsg;
            //验证是否为必填
            if (!string.IsNullOrEmpty(errMsg = base.ValidateRequired(Kind, val)))
                return errMsg;
            //是否在范围内
            bool inRange = true;
            //根据验证类型验证
            switch (Kind)
            {
                // Both bounds are inclusive: a value equal to the minimum or the maximum passes.
                case DataKind.DateTime:
                    DateTime dateVal = Convert.ToDateTime(val);
                    DateTime dateMin = Convert.ToDateTime(MinValue);
                    DateTime dateMax = Convert.ToDateTime(MaxValue);
                    if (dateVal > dateMax || dateVal < dateMin)
                        inRange = false;
                    break;
                // Example: with bounds "1" and "10", a value of 10 passes and 11 fails. Bounds
                // that are not numbers throw FormatException.
                case DataKind.Numeric:
                    double numericVal = Convert.ToDouble(val);
                    double numericMin = Convert.ToDouble(MinValue);
                    double numericMax = Convert.ToDouble(MaxValue);
                    if (numericVal > numericMax || numericVal < numericMin)
                        inRange = false;
                    break;
                // Only the length counts here. "abcd" with bounds 1 and 3 fails because its length
                // 4 is above 3.
                case DataKind.String:
                    string strVal = val.ToString();
                    int strMin = Convert.ToInt32(MinValue);
                    int strMax = Convert.ToInt32(MaxValue);
                    if (strVal.Length > strMax || strVal.Length < strMin)
                    {
                        // Setting the message here keeps the shared message at the end from
                        // replacing it.
                        errMsg = string.Format(NativeLibraryLoader.DecodeText("V1smezJOf5WmXg1OKFd7ADAAfQAwUnsAMQB9AEtO9JU="), MinValue, MaxValue);
                        inRange = false;
                    }
                    break;
                // The integer value itself is bounded, not its length, unlike the String case.
                case DataKind.FixedLength:
                    int intVal = Convert.ToInt32(val);
                    int intMin = Convert.ToInt32(MinValue);
                    int intMax = Convert.ToInt32(MaxValue);
                    if (intVal > intMax || intVal < intMin)
                        inRange = false;
                    break;
            }
            // Kinds with no case above, such as Bool, keep inRange true and so always pass.
            if (!inRange && string.IsNullOrEmpty(errMsg))
            {
                errMsg = string.Format(NativeLibraryLoader.DecodeText("PFANTihXewAwAH0AMFJ7ADEAfQBLTvSV"), MinValue, MaxValue);
            }
            return errMsg;
        }
    }
}
