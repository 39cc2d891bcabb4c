/*
 * Lets the user pick a serial port. On load, the window applies the language dictionary, fills the
 * combo box from the global port list, preselects the saved port if it is still listed, and sets
 * window slot 1 to 1. OK saves the shown port text under the comm key and then closes. Cancel only
 * closes. Both paths reset slot 1 to 0 in Window_Closing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using WindowsFormsApplication1;
using DcrWpf.tools;
using System.Windows.Markup;
using System.Collections.Generic;

namespace DcrWpf
{
    /// <summary>
    /// Interaction logic for CommSetting.xaml
    /// </summary>
	public partial class CommSetting : Window
	{
        public CommSetting()
		{
			this.InitializeComponent();
		}

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            List<string> commList = Globals.getCommLt();
            string commSelect = Config.getItem("comm");

            init_Lang();

            commcomboBox.ItemsSource = commList;
            
            // The saved port is matched against the current list, so a port that is no longer
            // present leaves nothing selected.
            foreach (string item in commList)
            {
                if (commSelect == item)
                {
                    commcomboBox.Text = commSelect;
                    break;
                }
            }

            Globals.all_Window[1].state = 1;

        }

        private void Window_Closed(object sender, EventArgs e)
        {
            
        }

        public void init_Lang()
        {
            string currentLang = Config.getItem("currentLang");
            // A missing or whitespace-only setting falls back to ja_JP.
            if (currentLang == null || "".Equals(currentLang.Trim()))
                currentLang = "ja_JP";

            ResourceDictionary dict = null;
            try
            {
                dict = Application.LoadComponent(new Uri("lang\\" + currentLang + ".xaml", UriKind.Relative)) as ResourceDictionary;
            }
            catch (Exception eee)
            {
                // When loading fails, dict stays null and the window keeps its current resources.
                System.Windows.MessageBox.Show(eee.Message);
            }
            if (dict != null)
            {
                if (this.Resources.MergedDictionaries.Count > 0)
                {
                    // Clearing first keeps exactly one language dictionary merged, so texts from
                    // an earlier language cannot linger.
                    this.Resources.MergedDictionaries.Clear();
                }
                this.Resources.MergedDictionaries.Add(dict);
            }
        }

        private void commcomboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Config.SetConfigValue("comm", commcomboBox.Text);
            this.Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Window_Closing runs for both buttons and for the title-bar close, so the flag set in
            // Window_Loaded is always cleared.
            Globals.all_Window[1].state = 0;
        }

    }
}
