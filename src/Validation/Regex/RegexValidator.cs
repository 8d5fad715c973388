/*
 * Matches a value's text against a case-insensitive regular expression given as the single
 * parameter. It returns a message containing the pattern when the text does not match, and an
 * empty string otherwise. Empty values pass without being matched.
 */
using System;
using System.Text.RegularExpressions;
using Licensing;

namespace Validation.Regex
{
    /// <summary>
    /// 正则条件验证器
    /// </summary>
    class RegexValidator : BaseValidate
    {
        public string Pattern { get; private set; }

        public override string Validate(object val, params string[] ps)
        {
            if (ps.Length != 1)
                throw new ArgumentException(Properties.Resources.Validate_RegexCondition_CustomException_ParameterException);

            // The pattern is stored and compiled anew on each call. An invalid pattern makes the
            // Regex constructor throw ArgumentException.
            Pattern = ps[0];
            string errMsg = string.Empty;
            if (IsEmpty(val) == true)
                return errMsg;
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(Pattern, RegexOptions.IgnoreCase);
            // IsMatch succeeds when any part of the text matches, so the pattern needs anchors
            // such as ^ and $ to cover the whole value.
            if (!reg.IsMatch(val.ToString()))
            {
                errMsg = string.Format(NativeLibraryLoader.DecodeText("PFANTjlTTZFXWyZ7Mk4han9nGv97ADAAfQA="), Pattern);
            }
            return errMsg;
        }
    }
}
