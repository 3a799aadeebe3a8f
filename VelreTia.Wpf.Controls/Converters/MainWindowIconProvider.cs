/*
 * Supplies the application window icon both as a XAML value converter and through a static helper.
 * As a markup extension it hands out one shared instance, whose converter sets the icon on any
 * Window passed in and returns the default bitmap. GetIcon instead loads the same default resource
 * anew and converts it for callers that need a System.Drawing.Icon.
 */
using VelreTia.Utilities;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace VelreTia.Wpf.Controls.Converters {
    /// <summary>
    /// Converter that provides the main window icon
    /// </summary>
    public class MainWindowIconProvider : MarkupExtension, IValueConverter {
        /// <summary>
        /// Filled on the first ProvideValue call and returned by every later one, so all markup
        /// uses share the bitmaps loaded by that single instance.
        /// </summary>
        private static MainWindowIconProvider? _converter = null;

        private BitmapImage _default;
        private BitmapImage _modelingAndDesign;
        private BitmapImage _draftingAndDocumentation;
        private BitmapImage _designDataAndExchange;
        private BitmapImage _platforms;

        /// <summary>
        /// Constructor that initializes the bitmap images for each product brand
        /// </summary>
        public MainWindowIconProvider() {
            // Pack URIs resolve against this assembly, so each file must be included as a resource
            // under its Resources folder.
            _default = new BitmapImage(new Uri("pack://application:,,,/VelreTia.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/VelreTia.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/VelreTia.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/VelreTia.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            _platforms = new BitmapImage(new Uri("pack://application:,,,/VelreTia.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// Returns the window icon and assigns it to the value when it is a window
        /// </summary>
        public object Convert(object? value = null, Type? targetType = null, object? parameter = null, CultureInfo? culture = null) {
            BitmapImage? img = null;
            try {
                img = _default;

                // A value that is not a Window, including null, is left untouched but still gets
                // the default bitmap back; if setting the icon throws, the catch below returns the
                // original value instead.
                if (value is Window window)
                    window.Icon = img;
                return img;
            } catch (Exception) { }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

        public static Icon GetIcon() {
            BitmapImage icon = new BitmapImage(new Uri("pack://application:,,,/VelreTia.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            return icon.ToIcon16();
        }
    }
}
