/*
 * Code-behind for the page the main window hosts; it only loads XAML.
 */
namespace FenneVik.Launcher;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();
    }
}
