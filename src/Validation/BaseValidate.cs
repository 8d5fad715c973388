/*
 * Validators share this base: Validate returns an error message, or an empty string when the value
 * passes. Subclasses reuse the empty-value test and the per-kind parse check.
 */
using System;

namespace Validation
{
    /// <summary>
    /// 验证器基类
    /// </summary>
    abstract class BaseValidate
    {
        /// <summary>
        /// 验证，返回错误信息，通过时为空
        /// </summary>
        /// <param name="val">待验证的值</param>
        /// <param name="ps">验证参数</param>
        public abstract string Validate(object val, params string[] ps);

        /// <summary>
        /// 值为null、DBNull或空文本时无可比较，返回true，验证器放行
        /// </summary>
        protected bool IsEmpty(object val)
        {
            // DBNull.Value is a single shared instance, so the reference comparison catches every
            // DBNull. A value whose ToString gives empty text also counts as empty.
            return val == null || val == DBNull.Value || string.IsNullOrEmpty(val.ToString());
        }

        /// <summary>
        /// 值的文本能按验证类型读出时返回空，否则返回指明类型的错误信息
        /// </summary>
        protected string ValidateRequired(DataKind kind, object val)
        {
            // val must not be null here; DefaultValidator ensures this by testing IsEmpty first.
            string text = val.ToString();
            bool ok = true;
            // String has no case, so ok stays true and any text passes. FixedLength needs an int,
            // so "2" passes and "2.5" fails.
            switch (kind)
            {
                case DataKind.Bool:
                    bool boolVal;
                    ok = bool.TryParse(text, out boolVal);
                    break;
                case DataKind.DateTime:
                    DateTime dateVal;
                    ok = DateTime.TryParse(text, out dateVal);
                    break;
                case DataKind.Numeric:
                    double numericVal;
                    ok = double.TryParse(text, out numericVal);
                    break;
                case DataKind.FixedLength:
                    int intVal;
                    ok = int.TryParse(text, out intVal);
                    break;
            }
            return ok ? string.Empty : string.Format(Properties.Resources.Validate_Required_TypeMismatch_ValidateTipMsg, kind);
        }
    }
}
