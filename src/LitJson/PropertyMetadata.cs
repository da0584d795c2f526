#region Header
/**
 * JsonMapper.cs
 *   JSON to .Net object and object to JSON conversions.
 **/
#endregion


using System;
using System.Reflection;

namespace LitJson
{
    /// <summary>
    /// IsField tells whether Info is a field or a property, and Type is that member's type.
    /// </summary>
    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool       IsField;
        public Type       Type;
    }
}
