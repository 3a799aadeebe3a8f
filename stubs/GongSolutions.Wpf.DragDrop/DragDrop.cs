// Stand-in for gong-wpf-dragdrop, which is not served here: its IsDragSource and IsDropTarget
// attached properties, which let the user reorder an ItemsControl's items by dragging them.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        private static Point _start;
        private static object? _pressedItem;

        public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ItemsControl)d;
            control.PreviewMouseLeftButtonDown -= OnMouseDown;
            control.PreviewMouseMove -= OnMouseMove;
            if ((bool)e.NewValue)
            {
                control.PreviewMouseLeftButtonDown += OnMouseDown;
                control.PreviewMouseMove += OnMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ItemsControl)d;
            control.AllowDrop = (bool)e.NewValue;
            control.Drop -= OnDrop;
            if ((bool)e.NewValue)
                control.Drop += OnDrop;
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var control = (ItemsControl)sender;
            _start = e.GetPosition(control);
            _pressedItem = ItemAt(control, e.OriginalSource as DependencyObject);
        }

        /// <summary>
        /// Starts the drag once the pressed mouse has moved farther than the system's drag distance.
        /// </summary>
        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (_pressedItem == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            var control = (ItemsControl)sender;
            Vector moved = e.GetPosition(control) - _start;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            object item = _pressedItem;
            _pressedItem = null;
            System.Windows.DragDrop.DoDragDrop(control, new DataObject(typeof(DragDrop), item), DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the dragged item to the place of the item it is dropped on, or to the end.
        /// </summary>
        private static void OnDrop(object sender, DragEventArgs e)
        {
            var control = (ItemsControl)sender;
            object item = e.Data.GetData(typeof(DragDrop));
            IList items = control.ItemsSource as IList ?? control.Items;
            int from = item == null ? -1 : items.IndexOf(item);
            // An item that is not in this control's own list is ignored here, whereas the
            // library's default drop handler also moves items dropped from another list.
            if (from < 0)
                return;
            object? target = ItemAt(control, e.OriginalSource as DependencyObject);
            int to = target == null ? items.Count - 1 : items.IndexOf(target);
            if (to >= 0 && to != from)
            {
                items.RemoveAt(from);
                items.Insert(to, item);
            }
            e.Handled = true;
        }

        private static object? ItemAt(ItemsControl control, DependencyObject? source)
        {
            DependencyObject? container = source == null ? null : ItemsControl.ContainerFromElement(control, source);
            return container == null ? null : control.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
