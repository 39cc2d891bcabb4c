/*
 * WPF validation rule that accepts integers from 0 to 8. Empty text is not mapped to 0 here, so it
 * throws in int.Parse and reports the not-a-number resource.
 */
using System;
using System.Windows.Controls;

namespace DcrWpf.Valid
{
    /// <summary>
    /// 验证输入值是否为8以下
    /// </summary>
    public class CheckRage8:ValidationRule
    {        
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                int data = int.Parse(value.ToString());
                // Negative input such as "-1" parses but fails here with the range message.
                if (data >= 0 && data <= 8)
                {
                    return new ValidationResult(true, null);
                }
                else
                {
                    return new ValidationResult(false, System.Windows.Application.Current.FindResource("main_validation_beep_number8"));
                }
            }
            catch (Exception e)
            {
                return new ValidationResult(false, System.Windows.Application.Current.FindResource("main_validation_input_no_number"));
            }
        }
    }
}
