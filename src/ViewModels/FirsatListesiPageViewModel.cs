using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvoZo.Views;

namespace DorvoZo.ViewModels;

/// <summary>
/// The CRM mode of the opportunity list: the shown rows and the row tap.
/// </summary>
public class FirsatListesiPageViewModel
{
    public ObservableCollection<FirsatLists> Items { get; } = new ObservableCollection<FirsatLists>();

    /// <summary>Opens the tapped opportunity's details.</summary>
    public ICommand FirsatListRowClickCommand { get; }

    public FirsatListesiPageViewModel()
    {
        FirsatListRowClickCommand = new Command<FirsatLists>(async firsat =>
            await Application.Current.Windows[0].Page.Navigation.PushAsync(new YeniFirsatGirdisi(firsat)));
    }
}
