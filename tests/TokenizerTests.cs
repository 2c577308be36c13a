/*
 * Checks that Tokenizer splits a string on its delimiter, counts the fields and hands them back in
 * order through NextToken.
 */
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    public class TokenizerTests
    {
        [Fact]
        public void SplitsAReplyOnItsDelimiter()
        {
            Tokenizer tokens = new Tokenizer("1000^0^Logged in", "^");
            Assert.Equal(3, tokens.Count);
            Assert.Equal("1000", tokens.NextToken());
            Assert.Equal("0", tokens.NextToken());
            Assert.Equal("Logged in", tokens.NextToken());
        }

        [Fact]
        public void CountsTheFieldsOfALoginReplyAsItsLoopReadsThem()
        {
            Tokenizer fields = new Tokenizer("UserId=D1$$Segments=NSE,BSE$", "$");
            // The doubled $ gives an empty field that Count includes, while the trailing $ adds
            // none, so there are three fields, not four.
            Assert.Equal(3, fields.Count);
            Assert.Equal("UserId=D1", fields.NextToken());
            Assert.Equal("", fields.NextToken());
            Assert.Equal("Segments=NSE,BSE", fields.NextToken());
            // An empty string has no fields.
            Assert.Equal(0, new Tokenizer("", "$").Count);
        }
    }
}
