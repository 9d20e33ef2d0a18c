/*
 * Reflection record that pairs a member with its type and marks whether it is a field rather than
 * a property.
 */
using System;
using System.Reflection;

namespace LitJson
{
    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool       IsField;
        public Type       Type;
    }
}
