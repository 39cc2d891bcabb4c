/*
 * Shows progress while the radio is read or written. Both methods go through Dispatcher.Invoke, so
 * a worker thread can call them, and each call blocks until the UI thread has run it.
 */
using System;
using System.Windows;

namespace DcrWpf
{
    /// <summary>
    /// 读写电台时的进度窗口
    /// </summary>
    public partial class process : Window
    {
        public process()
        {
            InitializeComponent();
        }

        public void updateProgressBar(int value)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                progressBar1.Value = value;
                // A value of 45 shows the bar at 45 and the text "45%".
                textBlock1.Text = value + "%";
            }));
        }

        public void closeProgressBar()
        {
            Dispatcher.Invoke(new Action(Close));
        }
    }
}
