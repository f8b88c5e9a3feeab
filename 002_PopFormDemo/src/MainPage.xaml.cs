/*
 * Hosts the application's main page; its constructor only loads the layout and controls defined in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PopFormDemo.PopDataWs;
using PopFormDemo.CusControl;


namespace PopFormDemo
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
