/*
 * Enum naming the kind of value a JSON node holds, with None as the unset value.
 */
using System;

namespace LitJson
{
    public enum JsonType
    {
        None,

        Object,
        Array,
        String,
        Int,
        Long,
        Double,
        Boolean
    }
}
