#region Header
/**
 * JsonData.cs
 *   Generic type to hold JSON data (objects, arrays, and so on). This is
 *   the default type returned by JsonMapper.ToObject().
 **/
#endregion


using System;


namespace LitJson
{
    public enum JsonType
    {
        /// <summary>
        /// None is 0, so a default JsonType means no kind has been set.
        /// </summary>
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
