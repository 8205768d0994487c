/*
 * Value converter that turns bound text into the output of Markdown.Transform. It uses the
 * Markdown instance set on the converter or, if none is set, a default one created lazily on first
 * use.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SelnoVel.Stars.CometUI.MarkdownXaml
{
    public class TextToFlowDocumentConverter : DependencyObject, IValueConverter
    {
        #region Static Fields

        /// <summary>
        /// Registered as a dependency property so the Markdown instance can be set or bound in
        /// XAML; the default of null means the lazy instance is used.
        /// </summary>
        public static readonly DependencyProperty MarkdownProperty = DependencyProperty.Register(nameof(Markdown),
            typeof(Markdown), typeof(TextToFlowDocumentConverter), new PropertyMetadata(null));

        #endregion Static Fields

        #region Fields

        private Lazy<Markdown> mMarkdown = new Lazy<Markdown>(() => new Markdown());

        #endregion Fields

        #region Properties

        public Markdown Markdown
        {
            set { SetValue(MarkdownProperty, value); }
            get { return (Markdown)GetValue(MarkdownProperty); }
        }

        #endregion Properties

        #region Methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            // Null passes through as null; any other value that is not a string throws
            // InvalidCastException at this cast.
            var markdownText = (string)value;
            var markdown = Markdown ?? mMarkdown.Value;
            return markdown.Transform(markdownText);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way conversion is supported; converting back always throws.
            throw new NotImplementedException();
        }

        #endregion Methods
    }
}
