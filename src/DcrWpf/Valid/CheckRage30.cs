/*
 * Accepts only whole numbers from 0 to 30, inclusive, and takes its error messages from
 * application resources.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DcrWpf.Valid
{
    /// <summary>
    /// 0~30 范围校验
    /// </summary>
    public class CheckRage30 : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                // "31" or "-1" gets the range message; "abc", "" or a null value throws here and
                // gets the not-a-number message from the catch.
                int number = int.Parse(value.ToString());
                if (number >= 0 && number <= 30)
                    return new ValidationResult(true, null);
                return new ValidationResult(false, (string)Application.Current.FindResource("main_validation_beep_number30"));
            }
            catch (Exception)
            {
                return new ValidationResult(false, (string)Application.Current.FindResource("main_validation_input_no_number"));
            }
        }
    }
}
