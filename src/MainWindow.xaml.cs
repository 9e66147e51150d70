/*
 * Code-behind for the main window; it only builds the XAML-defined content through
 * InitializeComponent.
 */
using WPFNET5CANVAS.Commands;
using System.Windows;
using WPFNET5CANVAS.ViewModels;

namespace WPFNET5CANVAS
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
