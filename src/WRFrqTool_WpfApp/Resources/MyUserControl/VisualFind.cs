/*
 * Depth-first searches of the WPF visual tree. FindVisualChildren is a lazy recursive iterator.
 * The two extension methods give it a predicate and take its first result, which stops the walk
 * there. Only elements already in the visual tree are found, so template parts appear only once
 * the template has been applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// 在可视树中查找子元素
    /// </summary>
    public static class Find
    {
        /// <summary>
        /// parent 之下满足 match 的 T，按深度优先的顺序
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent, Func<T, bool> match) where T : DependencyObject
        {
            // The parent itself is never tested, only its descendants.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T;
                if (found != null && match(found))
                {
                    // A node is yielded before its descendants, so a matching ancestor comes ahead
                    // of any matching element inside it.
                    yield return found;
                }
                // Each level of depth adds one nested iterator, so every item yielded from deep in
                // the tree passes through all the levels above it.
                foreach (T inner in FindVisualChildren(child, match))
                {
                    yield return inner;
                }
            }
        }

        public static T FindVisualChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            // Returns null when nothing of type T exists below parent.
            return FindVisualChildren<T>(parent, child => true).FirstOrDefault();
        }

        public static T FindVisualChildByName<T>(this DependencyObject parent, string name) where T : FrameworkElement
        {
            // The name must match exactly, including case.
            return FindVisualChildren<T>(parent, child => child.Name == name).FirstOrDefault();
        }
    }

    public static class ComboBoxSetDataSource
    {
        public static void SetSelectedIndex(ComboBox comboBox, int index)
        {
            // Setting -1 clears the selection.
            comboBox.SelectedIndex = index;
        }
    }
}
