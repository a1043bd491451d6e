/*
 * Tests the visualization view model over a weapon with a step past its length.
 */
using System.IO;
using System.Linq;
using RecoilMaster.Services;
using RecoilMaster.ViewModels;
using Xunit;

namespace RecoilMaster.Tests;

public class VisualizationViewModelTests
{
    private readonly VisualizationViewModel _viewModel;
    private int _redraws;

    public VisualizationViewModelTests()
    {
        var file = Path.GetTempFileName();
        // Length is 2 but three steps are stored, so the third step falls past the length; the
        // other profile fields are left out.
        File.WriteAllText(file, """{"ak":{"Length":2,"RecoilPattern":[{"Dx":1,"Dy":2},{"Dx":0,"Dy":3},{"Dx":9,"Dy":9}]}}""");
        _viewModel = new VisualizationViewModel(new ConfigService(file), new RecoilService());
        // The counter records each RedrawRequested, and the tests check it.
        _viewModel.RedrawRequested += () => _redraws++;
    }

    private string Points() => string.Join(" ", _viewModel.PatternPoints!.Select(p => $"{p.X},{p.Y}"));

    [Fact]
    public void LoadPattern_SumsStepsUpToLength_AndUnknownNameLeavesNoPoints()
    {
        _viewModel.LoadPatternCommand.Execute("ak");
        // The first two steps are summed, (1,2) then (1,5), and Y is negated; the (9,9) step is
        // left out.
        Assert.Equal("1,-2 1,-5", Points());
        Assert.Equal(1, _redraws);

        _viewModel.LoadPatternCommand.Execute("unknown");
        Assert.Null(_viewModel.PatternPoints);
    }

    [Fact]
    public void ClearPattern_EmptiesNameAndPoints()
    {
        _viewModel.LoadPatternCommand.Execute("ak");
        _viewModel.ClearPatternCommand.Execute(null);
        // That is one redraw for the load and one for the clear.
        Assert.Equal(2, _redraws);
        Assert.Equal("", _viewModel.SelectedWeaponName);
        Assert.Null(_viewModel.PatternPoints);
    }

    [Fact]
    public void DisplayToggles_RedrawOnlyWhileAWeaponIsLoaded()
    {
        _viewModel.ShowGrid = false;
        _viewModel.SelectedStyle = "Monochrome";
        // No redraw is expected while nothing is loaded.
        Assert.Equal(0, _redraws);

        _viewModel.LoadPatternCommand.Execute("ak");
        _viewModel.ShowGrid = true;
        _viewModel.ShowPoints = false;
        _viewModel.ShowNumbers = true;
        _viewModel.SelectedStyle = "Standard";
        // That is one redraw for the load and one for each of the four changes.
        Assert.Equal(5, _redraws);
    }

    [Fact]
    public void InvertY_RebuildsPointsWithFlippedSignAndRedraws()
    {
        _viewModel.LoadPatternCommand.Execute("ak");
        _viewModel.InvertY = true;
        // With InvertY on, the summed Y keeps its sign.
        Assert.Equal("1,2 1,5", Points());
        Assert.Equal(2, _redraws);
    }
}
