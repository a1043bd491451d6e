/*
 * Builds a cumulative recoil path for the selected weapon from its stored profile, and signals the
 * view when it should redraw. Loading a weapon stores its name, rebuilds the points through the
 * config service, then raises RedrawRequested. When drawing, the view reads PatternPoints and
 * GetStyleColors. Display toggles raise the event only while a weapon is selected, but toggling
 * InvertY first rebuilds the points, because the sign is stored in each point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using RecoilMaster.Services.Interfaces;
using RecoilMaster.ViewModels.Base;

namespace RecoilMaster.ViewModels;

public partial class VisualizationViewModel : ViewModelBase
{
    private readonly IConfigService _configService;

    public class PatternPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public List<string> Styles { get; } = new()
    {
        "Standard", "Green/Orange", "Purple/Cyan", "Monochrome"
    };

    [ObservableProperty] private bool _showGrid = true;
    [ObservableProperty] private bool _showPoints = true;
    [ObservableProperty] private bool _showNumbers = false;
    [ObservableProperty] private bool _invertY = false;
    [ObservableProperty] private string _selectedStyle = "Standard";
    [ObservableProperty] private string _selectedWeaponName = "";

    /// <summary>
    /// Null when no profile was found; otherwise it holds one running-total point per recoil step.
    /// </summary>
    public List<PatternPoint>? PatternPoints { get; private set; }

    public event Action? RedrawRequested;

    public VisualizationViewModel(IConfigService configService, IRecoilService recoilService)
    {
        _configService = configService;
    }

    [RelayCommand]
    private void LoadPattern(string weaponName)
    {
        SelectedWeaponName = weaponName;
        RebuildPoints();
        RedrawRequested?.Invoke();
    }

    [RelayCommand]
    private void ClearPattern()
    {
        SelectedWeaponName = "";
        PatternPoints = null;
        RedrawRequested?.Invoke();
    }

    private void RebuildPoints()
    {
        var profile = _configService.GetWeaponProfile(SelectedWeaponName);
        // A missing profile clears the points, so the previous weapon's path is not left in place.
        if (profile == null) { PatternPoints = null; return; }

        var points = new List<PatternPoint>();
        double cx = 0, cy = 0;
        // Take(profile.Length) stops at the profile's length, even if the pattern holds more
        // entries. For example, deltas (1,2),(0,3) give the sums (1,2),(1,5), and with InvertY off
        // the stored Y values are -2 and -5.
        foreach (var d in profile.RecoilPattern.Take(profile.Length))
        {
            cx += d.Dx;
            cy += d.Dy;
            points.Add(new PatternPoint { X = cx, Y = InvertY ? cy : -cy });
        }
        PatternPoints = points;
    }

    public (System.Windows.Media.Color accent, System.Windows.Media.Color accent2) GetStyleColors()
    {
        // Any unlisted name, including "Standard", falls through to the default pair.
        return SelectedStyle switch
        {
            "Green/Orange" => (System.Windows.Media.Color.FromRgb(16, 185, 129),
                               System.Windows.Media.Color.FromRgb(249, 115, 22)),
            "Purple/Cyan" => (System.Windows.Media.Color.FromRgb(124, 58, 237),
                              System.Windows.Media.Color.FromRgb(0, 212, 255)),
            "Monochrome" => (System.Windows.Media.Color.FromRgb(148, 163, 184),
                             System.Windows.Media.Color.FromRgb(241, 245, 249)),
            _ => (System.Windows.Media.Color.FromRgb(0, 212, 255),
                  System.Windows.Media.Color.FromRgb(239, 68, 68))
        };
    }

    partial void OnShowGridChanged(bool value) => RequestRedraw();
    partial void OnShowPointsChanged(bool value) => RequestRedraw();
    partial void OnShowNumbersChanged(bool value) => RequestRedraw();
    partial void OnInvertYChanged(bool value)
    {
        RebuildPoints();
        RedrawRequested?.Invoke();
    }
    partial void OnSelectedStyleChanged(string value) => RequestRedraw();

    private void RequestRedraw()
    {
        // Skips redrawing when no weapon name is set.
        if (!string.IsNullOrEmpty(SelectedWeaponName))
            RedrawRequested?.Invoke();
    }
}
