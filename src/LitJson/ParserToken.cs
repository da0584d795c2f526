using System;


namespace LitJson
{
    internal enum ParserToken
    {
        // Lexer tokens (see section A.1.1. in the BNF grammar)
        None        = char.MaxValue + 1,
        /// <summary>
        /// Numbering starts above char.MaxValue, so no token equals a single character code.
        /// </summary>
        Number,
        True,
        False,
        Null,
        CharSeq,
        Char,
        Text,

        // Parser Rules (see section A.1.2.2 in the BNF grammar)
        Object,
        ObjectPrime,
        Pair,
        PairRest,
        Array,
        ArrayPrime,
        Value,
        ValueRest,
        String,

        // End of input token
        End,

        Epsilon
    }
}
