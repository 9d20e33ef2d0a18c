/*
 * Exception type for LitJson parse and mapping errors, derived from ApplicationException, with
 * public constructors for plain messages and internal ones for bad input.
 */
using System;

namespace LitJson
{
    public class JsonException : ApplicationException
    {
        public JsonException () : base ()
        {
        }

        /// <summary>
        /// Formats the parser token into the message by its enum name, so ParserToken.End gives
        /// "Invalid token 'End' in input string".
        /// </summary>
        internal JsonException (ParserToken token) :
            base (String.Format (
                    "Invalid token '{0}' in input string", token))
        {
        }

        internal JsonException (ParserToken token, 
                                Exception inner_exception) :
            base (String.Format (
                    "Invalid token '{0}' in input string", token),
                inner_exception)
        {
        }

        /// <summary>
        /// Takes the character as an int and casts it back to char for the message, so c = 65 reads
        /// "Invalid character 'A' in input string".
        /// </summary>
        internal JsonException (int c) :
            base (String.Format (
                    "Invalid character '{0}' in input string", (char) c))
        {
        }

        internal JsonException (int c, Exception inner_exception) :
            base (String.Format (
                    "Invalid character '{0}' in input string", (char) c),
                inner_exception)
        {
        }

        public JsonException (string message) : base (message)
        {
        }

        public JsonException (string message, Exception inner_exception) :
            base (message, inner_exception)
        {
        }
    }
}
