namespace EltaDor.DataFeed.Util
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Splits a string on a literal delimiter and hands the pieces out in order. Empty pieces are
    /// kept, so two adjacent delimiters produce an empty token.
    /// </summary>
    public class Tokenizer
    {
        private int nextToken;
        private string source;
        private string[] tokens;

        public Tokenizer(string source, string delimiter)
        {
            this.source = source;
            this.tokens = this.source.Split(new string[] { delimiter }, StringSplitOptions.None);
        }

        /// <summary>
        /// With includeDelims each delimiter is a token of its own and empty pieces are dropped, so
        /// "a^^b" gives "a", "^", "^", "b": a value is followed by its delimiter, and a delimiter
        /// where a value is expected marks an empty value.
        /// </summary>
        public Tokenizer(string source, string delimiter, bool includeDelims) : this(source, delimiter)
        {
            if (includeDelims)
            {
                this.tokens = Regex.Split(source, "(" + Regex.Escape(delimiter) + ")").Where(t => t.Length > 0).ToArray();
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException once the tokens are used up, so callers check
        /// HasMoreTokens first.
        /// </summary>
        public string NextToken()
        {
            string token = this.tokens[this.nextToken];
            this.nextToken++;
            return token;
        }

        public bool HasMoreTokens()
        {
            return this.nextToken < this.tokens.Length;
        }

        public override string ToString()
        {
            return this.source;
        }

        public int Count
        {
            get
            {
                return this.tokens.Length;
            }
        }
    }
}
