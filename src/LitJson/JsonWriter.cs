#region Header
/**
 * JsonWriter.cs
 *   Stream-like access to JSON text.
 **/
#endregion


using System.IO;


namespace LitJson
{
    /// <summary>
    /// Non-generic exporter that writes an object of any type to the given writer.
    /// </summary>
    internal delegate void ExporterFunc (object obj, JsonWriter writer);
    public delegate void ExporterFunc<T> (T obj, JsonWriter writer);

    /// <summary>
    /// Non-generic importer that converts an input object into another.
    /// </summary>
    internal delegate object ImporterFunc (object input);
    public delegate TValue ImporterFunc<TJson, TValue> (TJson input);

    /// <summary>
    /// Factory delegate that returns an IJsonWrapper.
    /// </summary>
    public delegate IJsonWrapper WrapperFactory ();
}
