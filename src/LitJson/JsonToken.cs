#region Header
/**
 * JsonReader.cs
 *   Stream-like access to JSON text.
 **/
#endregion


using System;
using System.IO;


namespace LitJson
{
    /// <summary>
    /// Kinds of token a JSON reader can report; None is first, so a default-valued token means
    /// nothing has been read.
    /// </summary>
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
