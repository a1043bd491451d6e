/*
 * The base of the program's view models.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace RecoilMaster.ViewModels.Base;

public abstract class ViewModelBase : ObservableObject
{
}
