/*
 * Camera page that scans barcodes, turning the camera on when it appears (after a permission
 * request) and off when it disappears. On a detection, the first result goes to the BarkodOkundu
 * callback set by the caller. The camera then stops, a toast shows the value and the back button
 * turns green. Other buttons toggle camera side, torch, vibration and pausing, and the back button
 * pops the page from the modal stack.
 */
using BarcodeScanning;
using DorvoZo.ViewModels;

namespace DorvoZo.Views;

public partial class Barkod : ContentPage
{
    public Action<string> BarkodOkundu;
    private readonly List<string> qualitys = new List<string>();
    Ayarlar _Ayarlar = new Ayarlar();


    public Barkod()
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        // Permission is awaited before CameraEnabled is set, so the camera starts only after the
        // request completes.
        await Methods.AskForRequiredPermissionAsync();
        base.OnAppearing();
        Barcode.CameraEnabled = true;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Barcode.CameraEnabled = false;
    }

    private async void CameraView_OnDetectionFinished(object sender, OnDetectionFinishedEventArg e)
    {
        var first = e.BarcodeResults?.FirstOrDefault();
        // An empty or null result list does nothing; otherwise the UI updates run on the main
        // thread.
        if (first != null)
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                BarkodOkundu?.Invoke(first.DisplayValue);
                // Disabling the camera after the first hit limits scanning to one value per
                // appearance, until OnAppearing enables it again.
                Barcode.CameraEnabled = false;

                await _Ayarlar.ToastMessage(first.DisplayValue);
                btngeri.TextColor = Microsoft.Maui.Graphics.Colors.Green;
            });
    }

    private void CameraButton_Clicked(object sender, EventArgs e)
    {
        if (Barcode.CameraFacing == CameraFacing.Back)
            Barcode.CameraFacing = CameraFacing.Front;
        else
            Barcode.CameraFacing = CameraFacing.Back;
    }

    private void TorchButton_Clicked(object sender, EventArgs e)
    {
        if (Barcode.TorchOn)
            Barcode.TorchOn = false;
        else
            Barcode.TorchOn = true;
    }

    private void VibrateButton_Clicked(object sender, EventArgs e)
    {
        if (Barcode.VibrationOnDetected)
            Barcode.VibrationOnDetected = false;
        else
            Barcode.VibrationOnDetected = true;
    }

    private void PauseButton_Clicked(object sender, EventArgs e)
    {
        if (Barcode.PauseScanning)
            Barcode.PauseScanning = false;
        else
            Barcode.PauseScanning = true;
    }

    private async void BackButton_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopModalAsync();
    }
}
