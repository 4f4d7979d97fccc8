// Stand-in for Xceed AvalonDock's DockingManager: shows the documents of its panes as tabs and raises DocumentClosing.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock
{
    public class DocumentClosingEventArgs : CancelEventArgs
    {
        public DocumentClosingEventArgs(LayoutDocument document)
        {
            Document = document;
        }

        public LayoutDocument Document { get; private set; }
    }

    [ContentProperty("Layout")]
    public class DockingManager : ContentControl
    {
        private readonly TabControl tabs = new TabControl();
        private LayoutRoot layout;

        public DockingManager()
        {
            Content = tabs;
        }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;

        public LayoutRoot Layout
        {
            get { return layout; }
            set
            {
                layout = value;
                // This stub hooks only the panes present when Layout is set. Documents already in
                // them get no tab, and panes added later are not watched. AvalonDock shows and
                // tracks both.
                foreach (LayoutDocumentPane pane in layout.Descendents().OfType<LayoutDocumentPane>())
                {
                    pane.Children.CollectionChanged += Documents_CollectionChanged;
                    pane.Activated += document => tabs.SelectedItem = FindTab(document);
                }
            }
        }

        private TabItem FindTab(LayoutDocument document)
        {
            return tabs.Items.OfType<TabItem>().FirstOrDefault(t => t.Tag == document);
        }

        private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (LayoutDocument document in e.OldItems)
                    tabs.Items.Remove(FindTab(document));
            if (e.NewItems != null)
                foreach (LayoutDocument document in e.NewItems)
                {
                    Button close = new Button { Content = "×", Margin = new Thickness(6, 0, 0, 0), Padding = new Thickness(2, 0, 2, 0) };
                    close.Click += (s, a) => CloseDocument(document);
                    StackPanel header = new StackPanel { Orientation = Orientation.Horizontal };
                    header.Children.Add(new TextBlock { Text = document.Title });
                    header.Children.Add(close);
                    tabs.Items.Add(new TabItem { Header = header, Content = document.Content, Tag = document });
                    if (document.IsActive)
                        tabs.SelectedIndex = tabs.Items.Count - 1;
                }
        }

        private void CloseDocument(LayoutDocument document)
        {
            DocumentClosingEventArgs args = new DocumentClosingEventArgs(document);
            DocumentClosing?.Invoke(this, args);
            if (!args.Cancel)
                document.Close();
        }
    }
}
