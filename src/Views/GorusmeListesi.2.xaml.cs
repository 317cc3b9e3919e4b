using DorvoZo.Models;
using Microsoft.Maui.Controls;

namespace DorvoZo.Views;

public partial class GorusmeListesi : ContentPage
{
}
