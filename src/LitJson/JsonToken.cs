/*
 * Public enum of token kinds a JSON reader reports: object and array bounds, property names, each
 * scalar kind and Null, with None first.
 */
using System;

namespace LitJson
{
    public enum JsonToken
    {
        None,

        ObjectStart,
        PropertyName,
        ObjectEnd,

        ArrayStart,
        ArrayEnd,

        Int,
        Long,
        Double,
        String,
        Boolean,

        Null
    }
}
