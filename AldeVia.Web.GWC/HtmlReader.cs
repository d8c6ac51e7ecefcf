using System;

namespace AldeVia.IO {
    /* a page's text and how far it has been read */
    public class HtmlReader {
        private string baseString;
        private int offset = 0;

        public HtmlReader(string baseString) {
            this.baseString = baseString;
        }

        public string BaseString {
            get { return this.baseString; }
        }

        public int Offset {
            get { return this.offset; }
        }

        /* From Offset, the text between the next start and the next end after it, and Offset moves
           past end; an empty start reads from Offset, an empty end to the end of the text. Null, with
           Offset kept, when there is no match or nothing is left to read. */
        public string Read(string start, string end) {
            if (this.offset >= this.baseString.Length) return null;
            int from = this.baseString.IndexOf(start, this.offset, StringComparison.Ordinal);
            if (from < 0) return null;
            from += start.Length;
            int to = end == "" ? this.baseString.Length : this.baseString.IndexOf(end, from, StringComparison.Ordinal);
            if (to < 0) return null;
            this.offset = to + end.Length;
            return this.baseString.Substring(from, to - from);
        }
    }
}
