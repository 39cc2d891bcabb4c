#pragma warning disable 1591

namespace DcrWpf {
    
    
    /// <summary>
    /// PcTime
    /// </summary>
    public partial class PcTime : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 11 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label2;
        
        #line default
        #line hidden
        
        
        #line 15 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label3;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label4;
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label5;
        
        #line default
        #line hidden
        
        
        #line 27 "..\..\PcTime.xaml"
        internal System.Windows.Controls.TextBox textBox1;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\PcTime.xaml"
        internal System.Windows.Controls.TextBox textBox2;
        
        #line default
        #line hidden
        
        
        #line 37 "..\..\PcTime.xaml"
        internal System.Windows.Controls.TextBox textBox3;
        
        #line default
        #line hidden
        
        
        #line 42 "..\..\PcTime.xaml"
        internal System.Windows.Controls.TextBox textBox4;
        
        #line default
        #line hidden
        
        
        #line 48 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label6;
        
        #line default
        #line hidden
        
        
        #line 52 "..\..\PcTime.xaml"
        internal System.Windows.Controls.TextBox textBox5;
        
        #line default
        #line hidden
        
        
        #line 57 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label7;
        
        #line default
        #line hidden
        
        
        #line 61 "..\..\PcTime.xaml"
        internal System.Windows.Controls.TextBox textBox6;
        
        #line default
        #line hidden
        
        
        #line 66 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Button button1;
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Button button2;
        
        #line default
        #line hidden
        
        
        #line 69 "..\..\PcTime.xaml"
        internal System.Windows.Controls.Label label1;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// PcTime
        /// </summary>
        public PcTime() {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.DateTime t = System.DateTime.Now;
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

        private void textBox1_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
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

        private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WindowsFormsApplication1.Globals.functionData.PcYear = short.Parse(this.textBox1.Text);
            WindowsFormsApplication1.Globals.functionData.PcMonth = byte.Parse(this.textBox2.Text);
            WindowsFormsApplication1.Globals.functionData.PcDay = byte.Parse(this.textBox3.Text);
            WindowsFormsApplication1.Globals.functionData.PcHour = byte.Parse(this.textBox4.Text);
            WindowsFormsApplication1.Globals.functionData.PcMin = byte.Parse(this.textBox5.Text);
            WindowsFormsApplication1.Globals.functionData.PcSec = byte.Parse(this.textBox6.Text);
            this.Close();
        }

        private void button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
           
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/DcrWpf;component/pctime.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\PcTime.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 8 "..\..\PcTime.xaml"
            ((DcrWpf.PcTime)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            
            #line default
            #line hidden
            return;
            case 2:
            this.label2 = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.label3 = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.label4 = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.label5 = ((System.Windows.Controls.Label)(target));
            return;
            case 6:
            this.textBox1 = ((System.Windows.Controls.TextBox)(target));
            
            #line 27 "..\..\PcTime.xaml"
            this.textBox1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.textBox1_TextChanged);
            
            #line default
            #line hidden
            
            #line 28 "..\..\PcTime.xaml"
            this.textBox1.KeyDown += new System.Windows.Input.KeyEventHandler(this.textBox1_KeyDown);
            
            #line default
            #line hidden
            return;
            case 7:
            this.textBox2 = ((System.Windows.Controls.TextBox)(target));
            
            #line 32 "..\..\PcTime.xaml"
            this.textBox2.KeyDown += new System.Windows.Input.KeyEventHandler(this.textBox2_KeyDown);
            
            #line default
            #line hidden
            return;
            case 8:
            this.textBox3 = ((System.Windows.Controls.TextBox)(target));
            
            #line 37 "..\..\PcTime.xaml"
            this.textBox3.KeyDown += new System.Windows.Input.KeyEventHandler(this.textBox3_KeyDown);
            
            #line default
            #line hidden
            return;
            case 9:
            this.textBox4 = ((System.Windows.Controls.TextBox)(target));
            
            #line 42 "..\..\PcTime.xaml"
            this.textBox4.KeyDown += new System.Windows.Input.KeyEventHandler(this.textBox4_KeyDown);
            
            #line default
            #line hidden
            return;
            case 10:
            this.label6 = ((System.Windows.Controls.Label)(target));
            return;
            case 11:
            this.textBox5 = ((System.Windows.Controls.TextBox)(target));
            
            #line 52 "..\..\PcTime.xaml"
            this.textBox5.KeyDown += new System.Windows.Input.KeyEventHandler(this.textBox5_KeyDown);
            
            #line default
            #line hidden
            return;
            case 12:
            this.label7 = ((System.Windows.Controls.Label)(target));
            return;
            case 13:
            this.textBox6 = ((System.Windows.Controls.TextBox)(target));
            
            #line 61 "..\..\PcTime.xaml"
            this.textBox6.KeyDown += new System.Windows.Input.KeyEventHandler(this.textBox6_KeyDown);
            
            #line default
            #line hidden
            return;
            case 14:
            this.button1 = ((System.Windows.Controls.Button)(target));
            
            #line 66 "..\..\PcTime.xaml"
            this.button1.Click += new System.Windows.RoutedEventHandler(this.button1_Click);
            
            #line default
            #line hidden
            return;
            case 15:
            this.button2 = ((System.Windows.Controls.Button)(target));
            
            #line 67 "..\..\PcTime.xaml"
            this.button2.Click += new System.Windows.RoutedEventHandler(this.button2_Click);
            
            #line default
            #line hidden
            return;
            case 16:
            this.label1 = ((System.Windows.Controls.Label)(target));
            return;
            }
            this._contentLoaded = true;
        }

        
    }
}

#pragma warning restore 1591
