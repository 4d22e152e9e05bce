using System.Windows;
using System.Windows.Controls;

namespace WPFDispatcherSynchonizationContext
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
