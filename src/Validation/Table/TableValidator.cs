/*
 * Runs configured validators over every row of a data table and gathers their messages into one
 * text. For each non-empty row, each column mapping with ColType 0 and a validation text has that
 * text split into rules of the form Name(p1,p2). Each rule gets a new validator from
 * HelperFactory, and any message it returns is appended with the row number and column code. An
 * empty result means every checked cell passed.
 */
using System;
using System.Text;
using Galsaro.Core.Common.Helper.DataMigrate;
using System.Data;
using Documents;
using ColumnMappings;
using Validation.Comparison;
using Validation.Range;
using Validation.Regex;

namespace Validation.Table
{
    /// <summary>
    /// 验证工厂类
    /// </summary>
    internal static class TableValidator
    {
        /// <summary>
        /// 通过DataTable进行数据验证
        /// </summary>
        /// <param name="sourceData">待验证的数据（DataTable）</param>
        /// <param name="rules">规则集合（Document）</param>
        /// <returns></returns>
        public static string ValidateTable(DataTable sourceData, Document rules)
        {
            //错误提示信息存放载体
            System.Text.StringBuilder errMsgBuilder = new StringBuilder();
            // The counter is incremented before the empty-row check, so skipped rows still count,
            // and numbers match table positions starting at 1.
            int rowIndex = 0;
            //遍历源数据
            foreach (DataRow dr in sourceData.Rows)
            {
                //行索引自增1
                rowIndex++;
                //判断第行是不是空的行
                if (MigrateHelper.IsNullDataRow(dr) == true)
                {
                    continue;
                }
                //遍历规则集合（字段配置信息）
                foreach (ColumnMapping rule in rules.Items)
                {
                    //判断此字段是不是自建字段
                    if (rule.ColType == 0 && !string.IsNullOrEmpty(rule.ValidateText))
                    {
                        // Rules are separated by semicolons and empty entries are dropped, for
                        // example "RangeValidator(Numeric,1,10);RegexValidator(^\d+$)".
                        string[] tmpValidates = rule.ValidateText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string validate in tmpValidates)
                        {
                            // The split happens only at the first '(', so parentheses inside a
                            // regex stay in the parameters. A rule with no '(' has no second
                            // element, and the next line throws IndexOutOfRangeException.
                            string[] tmpValiAndParams = validate.Split(new char[] { '(' }, 2);
                            string validateType = tmpValiAndParams[0];
                            // A single trailing ')' is removed if present. For
                            // "RangeValidator(Numeric,1,10)" this leaves "Numeric,1,10".
                            string paramText = tmpValiAndParams[1].EndsWith(")") ? tmpValiAndParams[1].Substring(0, tmpValiAndParams[1].Length - 1) : tmpValiAndParams[1];
                            BaseValidate validator = HelperFactory(validateType);
                            // A regex keeps its whole parameter text as one entry so that commas
                            // in the pattern survive. Other validators split at every comma,
                            // turning "Numeric,1,10" into three entries. Empty parameter text
                            // gives no entries, which the validators reject with
                            // ArgumentException.
                            string[] valiParams = paramText.Split(new char[] { ',' }, validator is RegexValidator ? 1 : int.MaxValue, StringSplitOptions.RemoveEmptyEntries);
                            // The cell is looked up by the mapping's column code, and a column
                            // missing from the table throws ArgumentException.
                            string errMsg = validator.Validate(dr[rule.ColCode], valiParams);
                            if (!string.IsNullOrEmpty(errMsg))
                                errMsgBuilder.AppendFormat(Properties.Resources.ValidataFactory_AutoValidtorByDataTable_ErrMsg, rowIndex, rule.ColCode, errMsg);
                        }
                    }
                }

            }
            // Messages from all rows and rules are joined in the order found, each formatted by
            // the resource pattern.
            return errMsgBuilder.ToString();

        }
        /// <summary>
        /// 验证器工厂
        /// </summary>
        /// <param name="validateType">验证类型</param>
        /// <returns>验证器</returns>
        private static BaseValidate HelperFactory(string validateType)
        {
            // Names are matched against the validator class names ignoring case, so
            // "rangevalidator" selects RangeValidator. Any other name throws ArgumentException,
            // which stops the whole table check.
            if (validateType.Equals(typeof(CompareValidator).Name, StringComparison.CurrentCultureIgnoreCase))
            {
                return new CompareValidator();
            }
            else if (validateType.Equals(typeof(RangeValidator).Name, StringComparison.CurrentCultureIgnoreCase))
            {
                return new RangeValidator();
            }
            else if (validateType.Equals(typeof(RegexValidator).Name, StringComparison.CurrentCultureIgnoreCase))
            {
                return new RegexValidator();
            }
            else if (validateType.Equals(typeof(DefaultValidator).Name, StringComparison.CurrentCultureIgnoreCase))
            {
                return new DefaultValidator();
            }
            else throw new ArgumentException(string.Format(Properties.Resources.ValidtorHelper_Factory_CustomException_ValidataTypeNotExist, validateType));
        }
    }
}
