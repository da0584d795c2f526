/*
 * Internal five-member enum whose names describe positions in JSON nesting: arrays, objects,
 * properties and values.
 */
namespace LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
