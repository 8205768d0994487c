using System;

namespace SelnoVel.Stars
{
    partial class WordDocument
    {
        public string ExtractAndRemoveSubjectLine()
        {
            if (_document.Paragraphs.Count == 0)
                return "";
            // It looks like in some weird Word documents there may also be trailing stray characters (corresponding to paragraph mark?)
            // User may have triggered Word's "automatic bulleted list" option, or something, and then erased the result.
            // We'll just remove any such garbage.
            var text = ((string)_document.Paragraphs[1].Range.Text.TrimEnd('\r', '\n', '\a', ' '));
            // Longer subjects are cut to 197 characters plus "...", so the result never exceeds
            // 200; e.g. a 250-character paragraph yields 200.
            if (text.Length > 200)
                text = text.Substring(0, 197) + "...";
            // Word paragraphs are 1-based; the first paragraph is read before it is deleted.
            _document.Paragraphs[1].Range.Delete();
            return text;
        }
    }
}
