// Stand-in for the readers of IKVM's Java class library: java.io.Reader and StringReader,
// ikvm.io.InputStreamWrapper (a .NET Stream seen as a Java input stream) and xerces' UTF8Reader
// (UTF-8 text over that stream). Only what this project calls, plus read() for the other stand-ins.
using System.IO;
using System.Text;

namespace java.io
{
    public abstract class Reader
    {
        /// <summary>Next character, or -1 at the end, as in Java.</summary>
        public abstract int read();

        /// <summary>The rest of the text, read through read().</summary>
        internal string Read_To_End()
        {
            StringBuilder text = new StringBuilder();
            int c;
            while ((c = read()) != -1)
            {
                text.Append((char)c);
            }
            return text.ToString();
        }
    }

    public class StringReader : Reader
    {
        private readonly string text;
        private int position;

        public StringReader(string text)
        {
            this.text = text;
        }

        public override int read()
        {
            return position < text.Length ? text[position++] : -1;
        }
    }
}

namespace java.lang
{
    public static class Character
    {
        public static bool isLetterOrDigit(char c)
        {
            return char.IsLetterOrDigit(c);
        }

        /// <summary>Java's meaning: Unicode space, line and paragraph separators, not tab or newline.</summary>
        public static bool isSpaceChar(char c)
        {
            return char.IsSeparator(c);
        }
    }
}

namespace ikvm.io
{
    public class InputStreamWrapper
    {
        internal readonly Stream stream;

        public InputStreamWrapper(Stream stream)
        {
            this.stream = stream;
        }
    }
}

namespace com.sun.org.apache.xerces.@internal.impl.io
{
    public class UTF8Reader : java.io.Reader
    {
        private readonly StreamReader reader;

        public UTF8Reader(ikvm.io.InputStreamWrapper input)
        {
            reader = new StreamReader(input.stream, new UTF8Encoding(false));
        }

        public override int read()
        {
            return reader.Read();
        }
    }
}
