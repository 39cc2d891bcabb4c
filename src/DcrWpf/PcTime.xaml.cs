/*
 * Lets the user enter a date and time, prefilled with the current local time split across six text
 * boxes for year, month, day, hour, minute and second. Six identical KeyDown handlers filter
 * keystrokes so that a box accepts only digits and at most one decimal point. Confirm parses the
 * boxes into the Pc* fields of Globals.functionData and closes only when all six parse. Cancel
 * closes without writing anything.
 */
#pragma warning disable 1591

namespace DcrWpf {
    
    
    /// <summary>
    /// PcTime
    /// </summary>
    public partial class PcTime : System.Windows.Window {
        
        
        /// <summary>
        /// PcTime
        /// </summary>
        public PcTime() {
            // InitializeComponent must run first, since it creates textBox1 to textBox6 and the
            // buttons that the handlers use.
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Now is read once so that all six parts come from one instant; separate reads at
            // 23:59:59.999 could pair the old date with the next day's hour.
            System.DateTime t = System.DateTime.Now;
            // The formats pad with zeros, so 9 March gives "03" and "09", which byte.Parse later
            // reads as 3 and 9; "HH" is the 24-hour clock, so 3 PM shows as "15".
            textBox1.Text = t.ToString("yyyy");
            textBox2.Text = t.ToString("MM");
            textBox3.Text = t.ToString("dd");
            textBox4.Text = t.ToString("HH");
            textBox5.Text = t.ToString("mm");
            textBox6.Text = t.ToString("ss");

        }

        private void textBox1_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Decides per key whether the TextBox receives it: setting Handled to true swallows the
        /// key, and false lets it through. Only numpad digits, the numpad decimal, top-row digits
        /// and the period key pass; every other key is swallowed, including Backspace, Delete, the
        /// arrows and Tab.
        /// </summary>
        private void textBox1_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The handler reads Text from the sender, so it must be attached to a TextBox.
            System.Windows.Controls.TextBox val = sender as System.Windows.Controls.TextBox;
            if (e.Key >= System.Windows.Input.Key.NumPad0 && e.Key <= System.Windows.Input.Key.NumPad9 || e.Key == System.Windows.Input.Key.Decimal)
            {
                // The check looks at the text already in the box, so with "12.5" a second numpad
                // decimal is swallowed while digits still pass.
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.Decimal)// 小数点只能出现一次 
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.Key >= System.Windows.Input.Key.D0 && e.Key <= System.Windows.Input.Key.D9 || e.Key == System.Windows.Input.Key.OemPeriod)
                && e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.OemPeriod)// 小数点只能出现一次
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as textBox1_KeyDown, applied to the month box.
        /// </summary>
        private void textBox2_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TextBox val = sender as System.Windows.Controls.TextBox;
            if (e.Key >= System.Windows.Input.Key.NumPad0 && e.Key <= System.Windows.Input.Key.NumPad9 || e.Key == System.Windows.Input.Key.Decimal)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.Decimal)// 小数点只能出现一次 
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.Key >= System.Windows.Input.Key.D0 && e.Key <= System.Windows.Input.Key.D9 || e.Key == System.Windows.Input.Key.OemPeriod)
                && e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.OemPeriod)// 小数点只能出现一次
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter, for the day box.
        /// </summary>
        private void textBox3_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TextBox val = sender as System.Windows.Controls.TextBox;
            if (e.Key >= System.Windows.Input.Key.NumPad0 && e.Key <= System.Windows.Input.Key.NumPad9 || e.Key == System.Windows.Input.Key.Decimal)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.Decimal)// 小数点只能出现一次 
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.Key >= System.Windows.Input.Key.D0 && e.Key <= System.Windows.Input.Key.D9 || e.Key == System.Windows.Input.Key.OemPeriod)
                && e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.OemPeriod)// 小数点只能出现一次
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter, for the hour box.
        /// </summary>
        private void textBox4_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TextBox val = sender as System.Windows.Controls.TextBox;
            if (e.Key >= System.Windows.Input.Key.NumPad0 && e.Key <= System.Windows.Input.Key.NumPad9 || e.Key == System.Windows.Input.Key.Decimal)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.Decimal)// 小数点只能出现一次 
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.Key >= System.Windows.Input.Key.D0 && e.Key <= System.Windows.Input.Key.D9 || e.Key == System.Windows.Input.Key.OemPeriod)
                && e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.OemPeriod)// 小数点只能出现一次
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter, for the minute box.
        /// </summary>
        private void textBox5_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TextBox val = sender as System.Windows.Controls.TextBox;
            if (e.Key >= System.Windows.Input.Key.NumPad0 && e.Key <= System.Windows.Input.Key.NumPad9 || e.Key == System.Windows.Input.Key.Decimal)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.Decimal)// 小数点只能出现一次 
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.Key >= System.Windows.Input.Key.D0 && e.Key <= System.Windows.Input.Key.D9 || e.Key == System.Windows.Input.Key.OemPeriod)
                && e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.OemPeriod)// 小数点只能出现一次
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter, for the second box; a change to the filter has to be made in all six
        /// handlers.
        /// </summary>
        private void textBox6_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TextBox val = sender as System.Windows.Controls.TextBox;
            if (e.Key >= System.Windows.Input.Key.NumPad0 && e.Key <= System.Windows.Input.Key.NumPad9 || e.Key == System.Windows.Input.Key.Decimal)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.Decimal)// 小数点只能出现一次 
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if ((e.Key >= System.Windows.Input.Key.D0 && e.Key <= System.Windows.Input.Key.D9 || e.Key == System.Windows.Input.Key.OemPeriod)
                && e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.Shift)
            {
                if (val.Text.Contains(".") && e.Key == System.Windows.Input.Key.OemPeriod)// 小数点只能出现一次
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the six values into Globals.functionData in order, the year as short and the rest
        /// as byte, so parsing bounds each value only by its type, for example 0 to 255 for the
        /// month.
        /// </summary>
        private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // An empty box, or one holding a decimal point such as "1.5", makes Parse throw.
                WindowsFormsApplication1.Globals.functionData.PcYear = short.Parse(this.textBox1.Text);
                WindowsFormsApplication1.Globals.functionData.PcMonth = byte.Parse(this.textBox2.Text);
                // If a later field fails, the fields already assigned above keep their new values;
                // for example, a bad day leaves the year and month written.
                WindowsFormsApplication1.Globals.functionData.PcDay = byte.Parse(this.textBox3.Text);
                WindowsFormsApplication1.Globals.functionData.PcHour = byte.Parse(this.textBox4.Text);
                WindowsFormsApplication1.Globals.functionData.PcMin = byte.Parse(this.textBox5.Text);
                WindowsFormsApplication1.Globals.functionData.PcSec = byte.Parse(this.textBox6.Text);
            }
            catch (System.Exception)
            {
                // On any parse failure the window stays open with no message, so the user can
                // correct the boxes.
                return;
            }
            // Closing is reached only when all six assignments succeed.
            this.Close();
        }

        private void button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel discards the entered values, and nothing is written to Globals.functionData.
            this.Close();
           
        }
        
    }
}

#pragma warning restore 1591
