// Stand-in for the camera barcode scanner package (not served here). The camera is a device: this
// view has no preview; it reports a barcode value handed to it through Detect (the phone stand-in's
// "scan" command, and tests), and only while the camera is on and scanning is not paused.
using Microsoft.Maui.Controls;

namespace BarcodeScanning;

public enum CameraFacing { Back, Front }

public enum CaptureQuality { Lowest, Low, Medium, High, Highest }

[Flags]
public enum BarcodeFormats { None = 0, QRCode = 1, Code128 = 2, Ean13 = 4, All = 0xFFFF }

public class BarcodeResult
{
    public string DisplayValue { get; init; }
    public string RawValue { get; init; }
}

public class OnDetectionFinishedEventArg : EventArgs
{
    public BarcodeResult[] BarcodeResults { get; init; }
}

public static class Methods
{
    /// <summary>
    /// This stub always reports the permission as granted without asking. The library's method
    /// requests camera permission from the user and returns whether it was granted.
    /// </summary>
    public static Task<bool> AskForRequiredPermissionAsync() => Task.FromResult(true);
}

public class CameraView : View
{
    public static readonly BindableProperty CameraEnabledProperty = BindableProperty.Create(nameof(CameraEnabled), typeof(bool), typeof(CameraView), false);
    public static readonly BindableProperty CameraFacingProperty = BindableProperty.Create(nameof(CameraFacing), typeof(CameraFacing), typeof(CameraView), CameraFacing.Back);
    public static readonly BindableProperty TorchOnProperty = BindableProperty.Create(nameof(TorchOn), typeof(bool), typeof(CameraView), false);
    public static readonly BindableProperty VibrationOnDetectedProperty = BindableProperty.Create(nameof(VibrationOnDetected), typeof(bool), typeof(CameraView), true);
    public static readonly BindableProperty PauseScanningProperty = BindableProperty.Create(nameof(PauseScanning), typeof(bool), typeof(CameraView), false);
    public static readonly BindableProperty CaptureQualityProperty = BindableProperty.Create(nameof(CaptureQuality), typeof(CaptureQuality), typeof(CameraView), CaptureQuality.Medium);
    public static readonly BindableProperty ForceInvertedProperty = BindableProperty.Create(nameof(ForceInverted), typeof(bool), typeof(CameraView), false);
    public static readonly BindableProperty TapToFocusEnabledProperty = BindableProperty.Create(nameof(TapToFocusEnabled), typeof(bool), typeof(CameraView), false);
    public static readonly BindableProperty BarcodeSymbologiesProperty = BindableProperty.Create(nameof(BarcodeSymbologies), typeof(BarcodeFormats), typeof(CameraView), BarcodeFormats.All);
    public static readonly BindableProperty AimModeProperty = BindableProperty.Create(nameof(AimMode), typeof(bool), typeof(CameraView), false);

    public bool CameraEnabled { get => (bool)GetValue(CameraEnabledProperty); set => SetValue(CameraEnabledProperty, value); }
    public CameraFacing CameraFacing { get => (CameraFacing)GetValue(CameraFacingProperty); set => SetValue(CameraFacingProperty, value); }
    public bool TorchOn { get => (bool)GetValue(TorchOnProperty); set => SetValue(TorchOnProperty, value); }
    public bool VibrationOnDetected { get => (bool)GetValue(VibrationOnDetectedProperty); set => SetValue(VibrationOnDetectedProperty, value); }
    public bool PauseScanning { get => (bool)GetValue(PauseScanningProperty); set => SetValue(PauseScanningProperty, value); }
    public CaptureQuality CaptureQuality { get => (CaptureQuality)GetValue(CaptureQualityProperty); set => SetValue(CaptureQualityProperty, value); }
    public bool ForceInverted { get => (bool)GetValue(ForceInvertedProperty); set => SetValue(ForceInvertedProperty, value); }
    public bool TapToFocusEnabled { get => (bool)GetValue(TapToFocusEnabledProperty); set => SetValue(TapToFocusEnabledProperty, value); }
    public BarcodeFormats BarcodeSymbologies { get => (BarcodeFormats)GetValue(BarcodeSymbologiesProperty); set => SetValue(BarcodeSymbologiesProperty, value); }
    public bool AimMode { get => (bool)GetValue(AimModeProperty); set => SetValue(AimModeProperty, value); }

    public event EventHandler<OnDetectionFinishedEventArg> OnDetectionFinished;

    /// <summary>The camera sees a barcode; returns false when the camera would not report it.</summary>
    public bool Detect(string value)
    {
        if (!CameraEnabled || PauseScanning)
            return false;
        OnDetectionFinished?.Invoke(this, new OnDetectionFinishedEventArg
        {
            BarcodeResults = new[] { new BarcodeResult { DisplayValue = value, RawValue = value } }
        });
        return true;
    }
}
