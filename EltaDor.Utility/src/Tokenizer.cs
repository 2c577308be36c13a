using System;
using System.Collections;

namespace EltaDor.Utility
{
    #region Tokenizer Class
    /// <summary>
    /// Splits a string into tokens separated by a set of delimiters.
    /// </summary>
    public class Tokenizer : IEnumerator
    {
        #region private Data members
        private string sourceString = "";
        /// <summary>
        /// The default delimiters are whitespace; every character in the string is a separate
        /// delimiter for Split.
        /// </summary>
        private string delimiters = " \t\n\r\f";	//the standard 'white-space separated' delimiters
        private long currentPos = 0;
        private bool includeDelims = false;
        private char[] chars = null;

        #endregion

        #region Constructors
        /// <summary>
        /// Parses the sourcestring with " \t\n\r\f" as delimiters
        /// </summary>
        /// <param name="source">string to be parsed</param>
        public Tokenizer(string source)
        {
            // A null source makes every later Split throw NullReferenceException, which
            // HasMoreTokens does not catch.
            sourceString = source;
        }
        /// <summary>
        /// Parses the sourcestring with chars as delimiters
        /// </summary>
        /// <param name="source"></param>
        /// <param name="delimiters"></param>
        public Tokenizer(string source, string delimiters)
            : this(source)
        {
            this.delimiters = delimiters;
        }
        /// <summary>
        /// Parses the sourcestring with chars as delimiters and <paramref name="includeDelims"/> specifies whether
        /// the delimiters must be counted as tokens
        /// </summary>
        /// <param name="source"></param>
        /// <param name="delimiters"></param>
        /// <param name="includeDelims"></param>
        public Tokenizer(string source, string delimiters, bool includeDelims)
            : this(source, delimiters)
        {
            this.includeDelims = includeDelims;
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            return this.sourceString;
        }

        #endregion
        #region Public and Internal Methods
        /// <summary>
        /// This check reads a token through NextToken and then restores the position, so it does
        /// not consume a token. MoveNext followed by Current therefore takes one token.
        /// </summary>
        public bool HasMoreTokens()
        {
            bool hasMoreTokens = false;
            long savedPos = this.currentPos;
            try
            {
                this.NextToken(out hasMoreTokens);
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            this.currentPos = savedPos;

            return hasMoreTokens;

        }
        public string NextToken()
        {
            bool hasMoreTokens=false;
            return NextToken(delimiters,out hasMoreTokens);
        }
        public string NextToken(out bool hasMoreTokens)
        {
            return NextToken(delimiters, out hasMoreTokens);
        }
        /// <summary>
        /// Stores the delimiters passed in, so they replace those given to the constructor for all
        /// later calls.
        /// </summary>
        private string NextToken(string delimiters, out bool hasMoreTokens)
        {
            this.delimiters = delimiters;
            return this.nextToken(delimiters.ToCharArray(), out hasMoreTokens);
        }
        private string nextToken(char[] delimiters, out bool hasMoreTokens)
        {
            string retVal;
            try
            {

                string sourceStringparam = this.sourceString;
                // The whole source is split again on every call, and currentPos indexes the
                // result. Adjacent delimiters produce empty tokens, so "a,,b" yields "a", "", "b".
                string[] strArr = sourceStringparam.Split(delimiters);

                if (this.currentPos <= strArr.Length - 1)
                {
                    hasMoreTokens = true;
                    retVal = strArr[this.currentPos++];
                }
                else
                {
                    hasMoreTokens = false;
                    retVal = null;
                }

            }
            catch (Exception)
            {
                throw;
            }
            return retVal;
        }

        public int Count // It will return No. of Tokens 
        {
            get
            {
                string _strTemp=sourceString;
                int length=0;
                // Each occurrence of any delimiter character counts once. "a,b,c" with "," gives
                // 2, and the +1 below makes 3. A source ending in a delimiter gets no +1.
                length = _strTemp.Split(delimiters.ToCharArray()).Length - 1;
                if(!string.IsNullOrEmpty(sourceString))
                {
                    if (delimiters.IndexOf(sourceString[sourceString.Length - 1]) < 0)
                    {
                        length = length + 1;
                    }

                }
                return length;
            }
        }

        #endregion
        #region Implementation of IEnumerator

        public bool MoveNext()
        {
            return this.HasMoreTokens();
        }
        public void Reset()
        {

        }
        public object Current
        {
            get
            {
                return this.NextToken();
            }
        }


        #endregion
    }
    #endregion

}
