/*
 * Holds one weapon list entry's name, display name, category, length, multiplier and selection
 * flag, each raising change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace RecoilMaster.ViewModels;

public partial class WeaponItem : ObservableObject
{
    [ObservableProperty]
    private string _name = "";

    [ObservableProperty]
    private string _displayName = "";

    [ObservableProperty]
    private int _multiple;

    [ObservableProperty]
    private int _length;

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private string _category = "";
}
