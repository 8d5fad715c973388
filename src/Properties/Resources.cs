using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using Licensing;

namespace Properties
{
    /// <summary>
    /// 强类型资源类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// 资源管理器
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager Manager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Galsaro.Core.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 资源查找所用的区域性
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap PrimaryBitmap
        {
            get
            {
                object obj = Manager.GetObject(NativeLibraryLoader.DecodeText("RQB4AGUAYwB1AHQAaQBuAGcA"), resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap SecondaryBitmap
        {
            get
            {
                object obj = Manager.GetObject(NativeLibraryLoader.DecodeText(""), resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static string Validate_GreaterThan_CustomException_ParameterException
        {
            get
            {
                return Manager.GetString("Validate_GreaterThan_CustomException_ParameterException", resourceCulture);
            }
        }

        internal static string Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_GreaterThan_CompareRuleNeq_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string Validate_GreaterThan_CompareRuleGT_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_GreaterThan_CompareRuleGT_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string Validate_GreaterThan_CompareRuleLT_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_GreaterThan_CompareRuleLT_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string Validate_GreaterThan_CompareRuleLTOE_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_GreaterThan_CompareRuleLTOE_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string Validate_InRange_CustomException_ParameterException
        {
            get
            {
                return Manager.GetString("Validate_InRange_CustomException_ParameterException", resourceCulture);
            }
        }

        internal static string Validate_RegexCondition_CustomException_ParameterException
        {
            get
            {
                return Manager.GetString("Validate_RegexCondition_CustomException_ParameterException", resourceCulture);
            }
        }

        internal static string Validate_Default_CustomException_ParameterException
        {
            get
            {
                return Manager.GetString("Validate_Default_CustomException_ParameterException", resourceCulture);
            }
        }

        internal static string Validate_Default_Required_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_Default_Required_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string Validate_Required_TypeMismatch_ValidateTipMsg
        {
            get
            {
                return Manager.GetString("Validate_Required_TypeMismatch_ValidateTipMsg", resourceCulture);
            }
        }

        internal static string ValidataFactory_AutoValidtorByDataTable_ErrMsg
        {
            get
            {
                return Manager.GetString("ValidataFactory_AutoValidtorByDataTable_ErrMsg", resourceCulture);
            }
        }

        internal static string ValidtorHelper_Factory_CustomException_ValidataTypeNotExist
        {
            get
            {
                return Manager.GetString("ValidtorHelper_Factory_CustomException_ValidataTypeNotExist", resourceCulture);
            }
        }
    }
}
