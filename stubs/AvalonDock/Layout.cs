// Stand-in for Xceed AvalonDock's layout model (Xceed.Wpf.AvalonDock.Layout): only the members the program calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock.Layout")]

namespace Xceed.Wpf.AvalonDock.Layout
{
    public abstract class LayoutElement
    {
        public LayoutElement Parent { get; internal set; }

        internal virtual IEnumerable<LayoutElement> ChildElements { get { yield break; } }
    }

    public abstract class LayoutGroup<T> : LayoutElement where T : LayoutElement
    {
        public LayoutGroup()
        {
            // Removed children keep their Parent in this stub, whereas AvalonDock's layout group
            // sets it back to null.
            Children.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                    foreach (T item in e.NewItems) item.Parent = this;
            };
        }

        public ObservableCollection<T> Children { get; } = new ObservableCollection<T>();

        internal override IEnumerable<LayoutElement> ChildElements { get { return Children; } }
    }

    [ContentProperty("RootPanel")]
    public class LayoutRoot : LayoutElement
    {
        private LayoutPanel rootPanel;

        public LayoutPanel RootPanel
        {
            get { return rootPanel; }
            set { rootPanel = value; if (value != null) value.Parent = this; }
        }

        internal override IEnumerable<LayoutElement> ChildElements { get { if (rootPanel != null) yield return rootPanel; } }
    }

    [ContentProperty("Children")]
    public class LayoutPanel : LayoutGroup<LayoutElement>
    {
    }

    [ContentProperty("Children")]
    public class LayoutDocumentPane : LayoutGroup<LayoutDocument>
    {
        internal event System.Action<LayoutDocument> Activated;

        internal void RaiseActivated(LayoutDocument document)
        {
            Activated?.Invoke(document);
        }
    }

    public class LayoutDocument : LayoutElement
    {
        private bool isActive;

        public string Title { get; set; }

        public string ContentId { get; set; }

        public object Content { get; set; }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; if (value) (Parent as LayoutDocumentPane)?.RaiseActivated(this); }
        }

        public void Close()
        {
            (Parent as LayoutDocumentPane)?.Children.Remove(this);
        }
    }

    public static class LayoutExtensions
    {
        public static IEnumerable<LayoutElement> Descendents(this LayoutElement element)
        {
            foreach (LayoutElement child in element.ChildElements)
            {
                yield return child;
                foreach (LayoutElement grandChild in child.Descendents())
                    yield return grandChild;
            }
        }
    }
}
