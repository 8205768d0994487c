// Stands in for the Markdown-to-FlowDocument converter TextToFlowDocumentConverter uses; it hands
// the text to Markdig.Wpf.
using System.Windows.Documents;

namespace SelnoVel.Stars.CometUI.MarkdownXaml
{
    public class Markdown
    {
        public FlowDocument Transform(string text)
        {
            return Markdig.Wpf.Markdown.ToFlowDocument(text);
        }
    }
}
