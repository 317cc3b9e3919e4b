namespace DorvoZo.Views;

/// <summary>
/// Shows the maintenance contract that is its BindingContext.
/// </summary>
public partial class BakimSozlesmesiDetayi : ContentPage
{
    public BakimSozlesmesiDetayi()
    {
        InitializeComponent();
    }
}
