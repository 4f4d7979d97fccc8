using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// Attached property that draws a one-pixel black border in every cell of a Grid once that Grid
    /// loads.
    /// </summary>
    public class GridHelper
    {
        public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.RegisterAttached(
            "ShowBorder", typeof(bool), typeof(GridHelper), new PropertyMetadata(OnShowBorderChanged));

        public static bool GetShowBorder(DependencyObject obj)
        {
            return (bool)obj.GetValue(ShowBorderProperty);
        }

        public static void SetShowBorder(DependencyObject obj, bool value)
        {
            obj.SetValue(ShowBorderProperty, value);
        }

        
        /// <summary>
        /// Non-Grid targets and false values are ignored, so clearing the flag keeps borders
        /// already drawn.
        /// </summary>
        private static void OnShowBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Grid grid)) return;
            if (!(bool)e.NewValue) return;

            // Borders are built on the first Loaded so rows and columns declared in XAML exist by
            // then; a Grid loaded again keeps that one set.
            RoutedEventHandler handler = null;
            handler = (s, arg) =>
            {
                grid.Loaded -= handler;
                // A Grid without explicit rows or columns has a count of zero, so it gets no
                // borders.
                for (int i = 0; i < grid.RowDefinitions.Count; i++)
                {
                    for (int j = 0; j < grid.ColumnDefinitions.Count; j++)
                    {
                        var border = new Border()
                        {
                            BorderBrush = new SolidColorBrush(Colors.Black),
                            BorderThickness = new Thickness(1),
                        };

                        Grid.SetRow(border, i);
                        Grid.SetColumn(border, j);

                        Grid.SetRowSpan(border, 1);
                        Grid.SetColumnSpan(border, 1);

                        grid.Children.Add(border);
                    }
                }
            };
            grid.Loaded += handler;
        }
    }
}
