/*
 * WPF validation rule that accepts input only when its text parses as a whole number from 0
 * through 6, and otherwise returns a message looked up in the application resources.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DcrWpf.Valid
{
    public class CheckRage6 : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                // int.Parse uses the thread's current culture, not the cultureInfo argument. A
                // null value, non-numeric text or a number beyond int range all land in the catch
                // and get the not-a-number message instead of the range message.
                var num = int.Parse(value.ToString());
                if (num is >= 0 and <= 6)
                    return new ValidationResult(true, null);
                return new ValidationResult(false,
                    (string)Application.Current.FindResource("main_validation_beep_number6"));
            }
            catch (Exception)
            {
                return new ValidationResult(false,
                    (string)Application.Current.FindResource("main_validation_input_no_number"));
            }
        }
    }
}
