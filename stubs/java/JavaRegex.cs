// Stand-in for java.util.regex of IKVM's Java class library: Pattern.compile/matcher and
// Matcher.find/group, carried out by System.Text.RegularExpressions.
using System.Text;
using System.Text.RegularExpressions;

namespace java.util.regex
{
    public class Pattern
    {
        private readonly Regex regex;

        private Pattern(string expression)
        {
            regex = new Regex(From_Java(expression));
        }

        /// <summary>Java reads a backslash before any character that is not a letter or digit as
        /// that character; .NET refuses it before '_', so those escapes are written plain.</summary>
        private static string From_Java(string expression)
        {
            StringBuilder converted = new StringBuilder();
            for (int i = 0; i < expression.Length; i++)
            {
                if (expression[i] == '\\' && i + 1 < expression.Length)
                {
                    char next = expression[++i];
                    if (next != '_')
                    {
                        converted.Append('\\');
                    }
                    converted.Append(next);
                }
                else
                {
                    converted.Append(expression[i]);
                }
            }
            return converted.ToString();
        }

        public static Pattern compile(string expression)
        {
            return new Pattern(expression);
        }

        public Matcher matcher(string input)
        {
            return new Matcher(regex, input);
        }
    }

    public class Matcher
    {
        private readonly Regex regex;
        private readonly string input;
        private Match current;

        internal Matcher(Regex regex, string input)
        {
            this.regex = regex;
            this.input = input;
        }

        /// <summary>Finds the next match after the previous one, as Java's find() does.</summary>
        public bool find()
        {
            current = current == null ? regex.Match(input) : current.NextMatch();
            return current.Success;
        }

        public string group()
        {
            return current.Value;
        }
    }
}
