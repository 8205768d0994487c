/*
 * Draws the shell's stock shield icon over a button while the current Windows user is not in the
 * Administrators role, using an adorner instead of changing the button's content. ElevateButton
 * adds or removes its single ElevationShieldAdorner on the adorner layer whenever IsShieldVisible
 * changes or the button loads. The adorner caches the small shield icon statically and paints it
 * near the left edge.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Stars.Install.UI;

public class ElevateButton : Button, INotifyPropertyChanged
{
    public ElevateButton() {
        _adorner = new ElevationShieldAdorner(this);

        IsShieldVisible = true;
        // The adorner layer is usually unavailable until the button is in a visual tree, so the
        // Loaded handler is where the shield first gets attached.
        this.Loaded += (s, e) => AddRemoveAdorner();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        var handler = this.PropertyChanged;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    public static readonly DependencyProperty IsShieldVisibleProperty =
        DependencyProperty.Register("IsShieldVisible",
            typeof(bool), typeof(ElevateButton),
            new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits,
                OnShieldVisibleChanged));

    private readonly ElevationShieldAdorner _adorner;
    /// <summary>
    /// Records whether _adorner is currently in the layer, so it is never added twice or removed
    /// when absent.
    /// </summary>
    private bool _adornerAdded;

    protected static void OnShieldVisibleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
        if (!(obj is ElevateButton button)) return;

        button.AddRemoveAdorner();
    }

    [System.ComponentModel.DefaultValue(true)]
    public bool IsShieldVisible
    {
        get => (bool)GetValue(IsShieldVisibleProperty);
        set => SetValue(IsShieldVisibleProperty, value);
    }

    /// <summary>
    /// Both conditions must hold, and ContextRequiresElevation queries the current Windows identity
    /// again on every read.
    /// </summary>
    public bool ShouldShowShield => IsShieldVisible && ContextRequiresElevation;

    private void AddRemoveAdorner() {
        if (ShouldShowShield && !_adornerAdded)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
            // When no layer is found nothing changes and _adornerAdded stays false, so a later
            // call, such as the one from Loaded, can try again.
            if (layer != null)
            {
                layer.Add(_adorner);
                _adornerAdded = true;
            }
        }
        else if (!ShouldShowShield && _adornerAdded)
        {
            AdornerLayer.GetAdornerLayer(this).Remove(_adorner);
            _adornerAdded = false;
        }
    }

    private bool ContextRequiresElevation
    {
        get
        {
            // On Windows major versions below 6 the shield is never shown.
            if (Environment.OSVersion.Version.Major < 6) return false;

            var wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return wp == null || !wp.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}

public class ElevationShieldAdorner : Adorner
{
    private static ImageSource _shieldImageSource;

    public ElevationShieldAdorner(FrameworkElement adornedElement) : base(adornedElement) { }

    private static ImageSource ShieldImageSource
    {
        get
        {
            // The icon is fetched and converted once and shared by every adorner; a nonzero
            // HRESULT throws before the cache is set, so the next read tries again.
            if (_shieldImageSource == null)
            {
                NativeMethods.Shstockiconinfo iconInfo = new NativeMethods.Shstockiconinfo();
                iconInfo.cbSize = (uint)Marshal.SizeOf(iconInfo);

                int hResult = NativeMethods.SHGetStockIconInfo(
                    NativeMethods.Shstockiconid.SiidShield,
                    NativeMethods.Shgsi.ShgsiIcon | NativeMethods.Shgsi.ShgsiSmallicon,
                    ref iconInfo);

                if (hResult != 0)
                    throw new Exception(string.Format("SHGetStockIconInfo returned error 0x{0:X}", hResult));


                _shieldImageSource = Imaging.CreateBitmapSourceFromHIcon(
                    iconInfo.hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            return _shieldImageSource;
        }
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);

        double height = ((FrameworkElement)AdornedElement).ActualHeight;
        if (AdornedElement.IsVisible && height > 0.0) {
            // The icon is shrunk to leave 2 units above and below but is never enlarged: a 30-high
            // button with a 16x16 icon gives dim 16, width 16 and rect (4, 7, 16, 16), while a
            // 12-high button gives dim 8, width 8 and top 2.
            double dim = Math.Min(height - 4, ShieldImageSource.Height);
            double width = ShieldImageSource.Width * dim / ShieldImageSource.Height;
            Rect rect = new Rect(4, (height - dim) / 2, width, dim);
            drawingContext.DrawImage(ShieldImageSource, rect);
        }
    }
}
