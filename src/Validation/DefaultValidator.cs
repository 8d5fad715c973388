/*
 * Checks that a value is present and readable as the kind named by the rule's single parameter, as
 * in DefaultValidator(Numeric).
 */
using System;

namespace Validation
{
    /// <summary>
    /// 验证器_必填及类型
    /// </summary>
    class DefaultValidator : BaseValidate
    {
        public DataKind Kind { get; private set; }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="val"></param>
        /// <param name="ps">参数：0，验证类型[Bool，DateTime，Numeric，FixedLength，String]</param>
        /// <returns></returns>
        public override string Validate(object val, params string[] ps)
        {
            // Exactly one parameter is allowed, so "DefaultValidator(String,1)" throws.
            if (ps.Length != 1)
                throw new ArgumentException(Properties.Resources.Validate_Default_CustomException_ParameterException);
            // Because case is ignored, "numeric" works too. An unknown name makes Enum.Parse throw
            // ArgumentException. Kind keeps the kind from the latest call.
            Kind = (DataKind)Enum.Parse(typeof(DataKind), ps[0], true);
            //空值不能通过必填验证
            if (IsEmpty(val) == true)
                return Properties.Resources.Validate_Default_Required_ValidateTipMsg;
            return base.ValidateRequired(Kind, val);
        }
    }
}
