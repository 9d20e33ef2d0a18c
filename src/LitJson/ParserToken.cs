using System;

namespace LitJson
{
    internal enum ParserToken
    {
        /// <summary>
        /// Starts at 0x10000 so these tokens can never equal a single character code, which stays
        /// below that.
        /// </summary>
        None=0x10000,  // ignored token
        Number,             // ([0-9])+
        True,               // ('true')
        False,              // ('false')
        Null,               // ('null')
        CharSeq,            // ('"')(^'"')* ('"')
        Char,               // just a reconized char
        Text,
        
        Object,             // '{'
        ObjectPrime,        // '}'
        Pair,               // KeyValuePair
        PairRest,           // KeyValuePairRest
        Array,              // '['
        ArrayPrime,         // ']'
        Value,              // value
        ValueRest,          // ValueRest
        String,             // ('"')(^'"')* ('"')
        End,                     // end of file
        Epsilon,            // empty value
    }
}
