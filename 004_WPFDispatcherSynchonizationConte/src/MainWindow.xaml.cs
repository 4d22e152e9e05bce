/*
 * Builds the integers 0 to 9999 on a background task, then hands the list to the UI thread through
 * a continuation scheduled on the window's synchronization context, because WPF controls may only
 * be touched from their own thread.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using System.Threading;
using System.Threading.Tasks;


namespace WPFDispatcherSynchonizationContext
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void btnDoIt_Click(object sender, RoutedEventArgs e)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            CancellationToken tok = cts.Token;

            // The 10000 arrives as the boxed state object, so the loop casts it back to int.
            Task<List<int>> tskLongComputing =
                Task.Factory.StartNew<List<int>>(
                stateObj =>
                {
                    List<int> lstRes = new List<int>();
                    for (int i = 0; i < (int)stateObj; i++) { lstRes.Add(i); }

                    return lstRes;
                }, 10000,
                tok);

            // The scheduler is captured here on the UI thread during the click, so the
            // continuation runs there, and Result is already available.
            tskLongComputing.
                ContinueWith(ant =>
                    {
                        lstBox.ItemsSource = ant.Result;
                    }, tok, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
