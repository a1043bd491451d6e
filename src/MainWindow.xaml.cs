/*
 * The main window: lists the weapons, loads the picked one and draws its path on each redraw.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using RecoilMaster.Services;
using RecoilMaster.ViewModels;

namespace RecoilMaster;

public partial class MainWindow : Window
{
    private readonly VisualizationViewModel _viewModel;

    public MainWindow()
    {
        InitializeComponent();
        // The file is read from the application's base directory, and ConfigService deserializes
        // it as it is built, so a missing or unreadable file throws here, while the window is
        // being constructed.
        var config = new ConfigService(AppContext.BaseDirectory + "weapons.json");
        _viewModel = new VisualizationViewModel(config, new RecoilService());
        _viewModel.RedrawRequested += Redraw;
        DataContext = _viewModel;
        // Each item keeps the dictionary key as Name, which OnWeaponSelected passes to the load
        // command; the other fields are copied only for display.
        WeaponList.ItemsSource = config.Profiles.Select(p => new WeaponItem
        {
            Name = p.Key, DisplayName = p.Value.DisplayName, Category = p.Value.Category,
            Multiple = p.Value.Multiple, Length = p.Value.Length
        }).ToList();
    }

    private void OnWeaponSelected(object sender, SelectionChangedEventArgs e)
    {
        // The type check skips the null selection that OnClear sets, so deselecting does not load
        // anything.
        if (WeaponList.SelectedItem is WeaponItem item)
            _viewModel.LoadPatternCommand.Execute(item.Name);
    }

    private void OnClear(object sender, RoutedEventArgs e)
    {
        _viewModel.ClearPatternCommand.Execute(null);
        WeaponList.SelectedItem = null;
    }

    private void Redraw()
    {
        double w = PatternCanvas.ActualWidth, h = PatternCanvas.ActualHeight;
        // The canvas is rebuilt from scratch on every redraw, so nothing from an earlier pattern
        // remains.
        PatternCanvas.Children.Clear();
        // ShowGrid sits in the loop condition, so no lines are drawn when it is off; one counter
        // serves both directions, so with w=300 and h=200 lines go at 20, 40 … 280 both ways.
        for (double i = 20; _viewModel.ShowGrid && i < Math.Max(w, h); i += 20)
        {
            Add(new Line { X1 = i, X2 = i, Y2 = h, Stroke = Brushes.DimGray });
            Add(new Line { Y1 = i, Y2 = i, X2 = w, Stroke = Brushes.DimGray });
        }
        // With no pattern loaded, only the grid is drawn.
        if (_viewModel.PatternPoints is not { } points) return;
        var (accent, accent2) = _viewModel.GetStyleColors();
        var path = new Polyline { Stroke = new SolidColorBrush(accent), Points = { new(w / 2, h / 2) } };
        Add(path);
        for (int i = 0; i < points.Count; i++)
        {
            // Points are offsets from the canvas centre, so on a 400×300 canvas the point (1,-2)
            // is drawn at (201,148).
            double x = w / 2 + points[i].X, y = h / 2 + points[i].Y;
            path.Points.Add(new Point(x, y));
            // Subtracting half the 6-pixel size centres the dot on the point.
            if (_viewModel.ShowPoints)
                Add(new Ellipse { Width = 6, Height = 6, Fill = new SolidColorBrush(accent2),
                    Margin = new(x - 3, y - 3, 0, 0) });
            // Labels are numbered from 1 and placed 5 right and 8 up from the point.
            if (_viewModel.ShowNumbers)
                Add(new TextBlock { Text = $"{i + 1}", Foreground = Brushes.White,
                    Margin = new(x + 5, y - 8, 0, 0) });
        }
    }

    private void Add(UIElement element) => PatternCanvas.Children.Add(element);
}
