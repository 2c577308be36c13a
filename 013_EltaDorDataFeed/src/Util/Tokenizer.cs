namespace EltaDor.DataFeed.Util
{
    using System;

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
        /// Throws IndexOutOfRangeException once the tokens are used up, so callers check
        /// HasMoreTokens first.
        /// </summary>
        public string NextToken()
        {
            string str = this.tokens[this.nextToken];
            this.nextToken++;
            return str;
        }

        public bool HasMoreTokens()
        {
            return this.nextToken < this.tokens.Length;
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
