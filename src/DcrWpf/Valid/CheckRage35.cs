/*
 * A WPF validation rule that accepts only whole numbers from 31 to 35 and otherwise returns a
 * message looked up in the application resources.
 */
using System;
using System.Windows.Controls;

namespace DcrWpf.Valid
{
    public class CheckRage35:ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                // Text that is not an int, or a null value, throws here and lands in the catch,
                // which reports the not-a-number message instead of the range message.
                int index = int.Parse(value.ToString());
                if (index >= 31 && index <= 35)
                {
                    return new ValidationResult(true, null);
                }
                else
                {
                    return new ValidationResult(false, (string)System.Windows.Application.Current.FindResource("main_validation_beep_number35"));
                }
            }
            catch (Exception)
            {
                return new ValidationResult(false, (string)System.Windows.Application.Current.FindResource("main_validation_input_no_number"));
            }
           
        }
    }
}
