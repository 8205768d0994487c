/*
 * Wraps a list of lines under a file name. The list is copied at construction, but the line
 * objects are shared, and Content serializes each line afresh whenever it is read. Two lines "A"
 * and "B" give "A\r\nB\r\n", and no lines give "".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Avetmiss
{
    class NatFile<T> : INatFile where T : INatFileLine
    {
        protected readonly List<T> FileLines;

        public NatFile(string fileName, IEnumerable<T> lines)
        {
            if (fileName == null) throw new ArgumentNullException("fileName");
            if (lines == null) throw new ArgumentNullException("lines");

            FileLines = lines.ToList();
            this.FileName = fileName;
        }

        public string FileName { get; }
        public string Content
        {
            get
            {
                if (!FileLines.Any()) return "";
                return string.Join("\r\n", FileLines.Select(x => x.SerializedLine)) + "\r\n";
            }
        }

        public override string ToString()
        {
            return Content;
        }
    }
}
