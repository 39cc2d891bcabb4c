/*
 * WPF validation rule that accepts text parsing to an integer from 0 to 32767, with empty text
 * counted as 0. Out-of-range numbers and unparsable text fail with two different application
 * resources as the error content.
 */
using System;
using System.Windows.Controls;

namespace DcrWpf.Valid
{
    /// <summary>
    /// 验证输入值是否为32767以下
    /// </summary>
    public class CheckRage32767 : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                //toStr不为空，则转换为整形，否则=0
                int data = "".Equals(value.ToString()) ? 0 : int.Parse(value.ToString());

                // Example: "40000" parses but fails here with the range message, and "" becomes 0
                // and passes.
                if (data >= 0 && data <= 32767)
                {
                    return new ValidationResult(true, null);
                }
                else
                {
                    return new ValidationResult(false, System.Windows.Application.Current.FindResource("main_validation_OwnId_number32767"));
                }
            }
            catch (Exception e)
            {
                // Reached when parsing throws, as with "12a" or a value beyond int range, or when
                // value is null.
                return new ValidationResult(false, System.Windows.Application.Current.FindResource("main_validation_input_no_number"));
            }
        }
    }
}
