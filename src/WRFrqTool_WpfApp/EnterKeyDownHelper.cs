/*
 * Attached bool property that, when set true on a UIElement, moves keyboard focus to the next
 * element in tab order each time Enter is pressed on it. Setting it false detaches the handler
 * again.
 */
using System.Windows;
using System.Windows.Input;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 附加属性 Enabled：按 Enter 键把焦点移到下一个控件，文本框失去焦点即提交输入
    /// </summary>
    public static class EnterKeyDownHelper
    {
        public static readonly DependencyProperty EnabledProperty = DependencyProperty.RegisterAttached(
            "Enabled", typeof(bool), typeof(EnterKeyDownHelper), new PropertyMetadata(false, OnEnabledChanged));

        public static bool GetEnabled(DependencyObject d)
        {
            return (bool)d.GetValue(EnabledProperty);
        }

        public static void SetEnabled(DependencyObject d, bool value)
        {
            d.SetValue(EnabledProperty, value);
        }

        private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast throws if the property is set on a DependencyObject that is not a
            // UIElement.
            UIElement element = (UIElement)d;
            // Removing first keeps at most one handler attached; removing a handler that was never
            // added does nothing.
            element.KeyDown -= Element_KeyDown;
            if ((bool)e.NewValue)
            {
                element.KeyDown += Element_KeyDown;
            }
        }

        private static void Element_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ((UIElement)sender).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
