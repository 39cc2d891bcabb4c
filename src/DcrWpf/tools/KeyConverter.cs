using System;
using System.Globalization;
using System.Windows.Data;

namespace DcrWpf.tools
{
    /// <summary>
    /// 下拉列表按 key 选择 (SelectedValue) 时, 把 key 写回为属性自己的类型 (如 int 的 key 写回 byte 属性)
    /// </summary>
    public class KeyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? Binding.DoNothing : System.Convert.ChangeType(value, targetType, culture);
        }
    }
}
