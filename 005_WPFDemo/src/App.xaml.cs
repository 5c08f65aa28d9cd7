using System.Windows;

namespace WPF_Demo
{
    public partial class App : Application
    {
    }
}
