// Stands in for Microsoft.Office.Interop.Word (the Word primary interop assembly): the types and
// members the program names. Word itself can't be had here: starting it fails as it does on a
// machine without Word, with "class not registered".
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application { }

    public class Application : _Application
    {
        public Application()
        {
            throw new COMException("Word is not installed: class not registered.", unchecked((int)0x80040154));
        }
    }

    public interface Document { }

    public interface Range
    {
        string Text { get; set; }
        Fields Fields { get; }
        Tables Tables { get; }
    }

    public interface Tables
    {
        int Count { get; }
    }

    public interface Control { }

    public interface Window
    {
        bool Visible { get; set; }
    }

    public interface Fields : IEnumerable { }

    public interface Field
    {
        Range Code { get; }
        void Select();
        void Delete();
    }

    public interface Bookmarks : IEnumerable { }

    public interface Bookmark
    {
        string Name { get; }
        Range Range { get; }
        bool Empty { get; }
        void Select();
        void Delete();
    }

    public enum WdUnits { wdCell = 12 }

    public enum WdBreakType { wdSectionBreakNextPage = 2 }

    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public enum WdSaveFormat { wdFormatHTML = 8, wdFormatFilteredHTML = 10, wdFormatDocumentDefault = 16, wdFormatPDF = 17 }
}
