/*
 * Checks one value against a reference value under a named comparison rule and returns an error
 * text, or an empty string when the value passes. The three parameters name the data kind, the
 * operator and the reference, and they are parsed again on every call. Empty values pass without
 * any check. Next the base class's required check runs, and only after that does a switch on the
 * kind convert both sides and apply the operator. For strings, equality ignores case, while the
 * ordering operators compare the value's length against the reference read as an integer.
 */
using System;
using Licensing;
using Properties;

namespace Validation.Comparison
{
    /// <summary>
    /// 带逻辑条件的验证器
    /// </summary>
    class CompareValidator : BaseValidate
    {        
        /// <summary>
        /// These properties hold whatever the most recent Validate call parsed, so a reused
        /// instance carries the last call's rule.
        /// </summary>
        public DataKind Kind { get; private set; }
        public CompareOperator Operator { get; private set; }
        public object CompareValue { get; private set; }

        public override string Validate(object val, params string[] ps)
        {
            // The parameters must be exactly kind name, operator name and reference text, for
            // example {"Numeric","GreaterThan","10"}. Both names are parsed ignoring case, and an
            // unknown name makes Enum.Parse throw ArgumentException.
            if (ps.Length != 3)
                throw new ArgumentException(Properties.Resources.Validate_GreaterThan_CustomException_ParameterException);
            //转换验证类型
            Kind = (DataKind)Enum.Parse(typeof(DataKind), ps[0], true);
            //转换比较规则
            Operator = (CompareOperator)Enum.Parse(typeof(CompareOperator), ps[1], true);
            //获取原始值
            CompareValue = ps[2];
            //错误信息
            string errMsg = string.Empty;
            //验证值是否有用
            if (IsEmpty(val) == true)
                return errMsg;
            //验证是否为必填
            if (!string.IsNullOrEmpty(errMsg = base.ValidateRequired(Kind, val)))
                return errMsg;

            object compareValue = CompareValue/*参考值*/;
            // A kind with no case below leaves errMsg empty, so its values always pass.
            switch (Kind)
            {
                // Bool supports only Eq and Neq, and the other operators leave the value passing.
                // Convert.ToBoolean accepts "true" and "false" in any case and throws
                // FormatException for text such as "1".
                case DataKind.Bool:
                    bool boolReference = Convert.ToBoolean(compareValue);
                    bool boolVal = Convert.ToBoolean(val);
                    switch (Operator)
                    {
                        // The Eq message in every kind starts with a decoded prefix instead of a
                        // resource string, followed by the reference value.
                        case CompareOperator.Eq:
                            if (boolVal != boolReference)
                                errMsg = NativeLibraryLoader.DecodeText("PFDFX3uYSXuOTg==") + boolReference.ToString();
                            break;
                        case CompareOperator.Neq:
                            if (boolVal == boolReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg + boolReference.ToString();
                            break;
                    }
                    break;

                // Both sides are parsed with the current culture's date rules, and text that
                // cannot be parsed throws FormatException. Each operator sets the message when its
                // condition fails, so GreaterThan reports when the value is less than or equal to
                // the reference.
                case DataKind.DateTime:
                    DateTime dateReference = Convert.ToDateTime(compareValue);
                    DateTime dateVal = Convert.ToDateTime(val);
                    switch (Operator)
                    {
                        case CompareOperator.Eq:
                            if (dateVal != dateReference)
                                errMsg = NativeLibraryLoader.DecodeText("PFDFX3uYSXuOTg==") + dateReference.ToString();
                            break;
                        case CompareOperator.Neq:
                            if (dateVal == dateReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg + dateReference.ToString();
                            break;
                        case CompareOperator.GreaterThan:
                            if (dateVal <= dateReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGT_ValidateTipMsg + dateReference.ToString();
                            break;
                        case CompareOperator.GreaterThanOrEqual:
                            if (dateVal < dateReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg + dateReference.ToString();
                            break;
                        case CompareOperator.LessThan:
                            if (dateVal >= dateReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLT_ValidateTipMsg + dateReference.ToString();
                            break;
                        case CompareOperator.LessThanOrEqual:
                            if (dateVal > dateReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLTOE_ValidateTipMsg + dateReference.ToString();
                            break;
                    }
                    break;

                // Both sides become doubles and are compared exactly. For example, value 5 with
                // reference "10" under GreaterThan fails because 5 <= 10, so the message is the GT
                // text followed by "10". Under LessThanOrEqual the same pair passes.
                case DataKind.Numeric:
                    double numericReference = Convert.ToDouble(compareValue);
                    double numericVal = Convert.ToDouble(val);
                    switch (Operator)
                    {
                        case CompareOperator.Eq:
                            if (numericVal != numericReference)
                                errMsg = NativeLibraryLoader.DecodeText("PFDFX3uYSXuOTg==") + numericReference.ToString();
                            break;
                        case CompareOperator.Neq:
                            if (numericVal == numericReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg + numericReference.ToString();
                            break;
                        case CompareOperator.GreaterThan:
                            if (numericVal <= numericReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGT_ValidateTipMsg + numericReference.ToString();
                            break;
                        case CompareOperator.GreaterThanOrEqual:
                            if (numericVal < numericReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg + numericReference.ToString();
                            break;
                        case CompareOperator.LessThan:
                            if (numericVal >= numericReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLT_ValidateTipMsg + numericReference.ToString();
                            break;
                        case CompareOperator.LessThanOrEqual:
                            if (numericVal > numericReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLTOE_ValidateTipMsg + numericReference.ToString();
                            break;
                    }
                    break;

                // Despite the kind's name, this compares the integer value itself, not a length. A
                // string with decimals such as "3.5" cannot be converted by Convert.ToInt32 and
                // throws.
                case DataKind.FixedLength:
                    int fixedReference = Convert.ToInt32(compareValue);
                    int fixedVal = Convert.ToInt32(val);
                    switch (Operator)
                    {
                        case CompareOperator.Eq:
                            if (fixedVal != fixedReference)
                                errMsg = NativeLibraryLoader.DecodeText("PFDFX3uYSXuOTg==") + fixedReference.ToString();
                            break;
                        case CompareOperator.Neq:
                            if (fixedVal == fixedReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg + fixedReference.ToString();
                            break;
                        case CompareOperator.GreaterThan:
                            if (fixedVal <= fixedReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGT_ValidateTipMsg + fixedReference.ToString();
                            break;
                        case CompareOperator.GreaterThanOrEqual:
                            if (fixedVal < fixedReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg + fixedReference.ToString();
                            break;
                        case CompareOperator.LessThan:
                            if (fixedVal >= fixedReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLT_ValidateTipMsg + fixedReference.ToString();
                            break;
                        case CompareOperator.LessThanOrEqual:
                            if (fixedVal > fixedReference)
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLTOE_ValidateTipMsg + fixedReference.ToString();
                            break;

                    }
                    break;

                // Eq and Neq compare the text itself, while the four ordering operators compare
                // the value's length, so for those the reference must be an integer string or
                // Convert.ToInt32 throws.
                case DataKind.String:
                    string strReference = compareValue.ToString();
                    string strVal = val.ToString();
                    switch (Operator)
                    {
                        case CompareOperator.Eq:
                            // Comparison uses the current culture and ignores case, so "ABC"
                            // equals "abc" and passes Eq.
                            if (!(strVal.Equals(strReference, StringComparison.CurrentCultureIgnoreCase)))
                                errMsg = NativeLibraryLoader.DecodeText("PFDFX3uYSXuOTg==") + strReference.ToString();
                            break;
                        case CompareOperator.Neq:
                            if (strVal.Equals(strReference, StringComparison.CurrentCultureIgnoreCase))
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg + strReference.ToString();
                            break;
                        // Example: "abc" with reference "3" fails GreaterThan because its length 3
                        // <= 3, but it passes GreaterThanOrEqual.
                        case CompareOperator.GreaterThan:
                            if (strVal.Length <= Convert.ToInt32(strReference))
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGT_ValidateTipMsg + strReference.ToString();
                            break;
                        case CompareOperator.LessThan:
                            if (strVal.Length >= Convert.ToInt32(strReference))
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLT_ValidateTipMsg + strReference.ToString();
                            break;
                        case CompareOperator.GreaterThanOrEqual:
                            // The negated form has the same result as Length < reference, matching
                            // the other kinds' GreaterThanOrEqual rule.
                            if (!(strVal.Length >= Convert.ToInt32(strReference)))
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg + strReference.ToString();
                            break;
                        case CompareOperator.LessThanOrEqual:
                            if (!(strVal.Length <= Convert.ToInt32(strReference)))
                                errMsg = Properties.Resources.Validate_GreaterThan_CompareRuleLTOE_ValidateTipMsg + strReference.ToString();
                            break;
                    }
                    break;
            }
            // An empty string means the value passed or the kind and operator pair had no rule.
            return errMsg;
        }
    }
}
