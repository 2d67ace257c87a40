/*
 * Titles the main window with the app name and version, binds it to a system snapshot and shows
 * the hardware ID.
 */
using System.Windows;
using NorteBex.Core;
using NorteBex.Services;

namespace NorteBex;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        Title = $"{AppConfig.AppName} {AppConfig.AppVersion}";
        DataContext = SystemInfoService.Capture();
        HardwareId.Text = HwidService.GetHardwareId();
    }
}
