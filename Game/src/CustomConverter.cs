/*
 * Lets Unity vectors and CodeStage obscured values pass through JsonFx. CanConvert claims Vector3
 * and Vector2, which travel as objects whose keys x, y and z hold the components, through the
 * mirrored ReadJson and WriteJson. CanSimpleConvert claims the six obscured types, which travel as
 * bare scalars. GetSimpleType names the primitive each one maps to, ReadSimpleJson wraps a read
 * primitive back up, and WriteSimpleJson unwraps the value before writing it. For any type outside
 * its own list, each method returns null or writes nothing.
 */
using JsonFx.Json;
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CustomConverter : JsonConverter
{
    /// <summary>
    /// Only the two vector types take the dictionary route; any other type, the obscured ones
    /// included, returns false here.
    /// </summary>
    public override bool CanConvert(Type type)
    {
        if (type == typeof(Vector3))
        {
            return (true);
        }
        if (type == typeof(Vector2))
        {
            return (true);
        }
        return (false);
    }

    // convert obscured types
    public override System.Type GetSimpleType(Type t)
    {
        if (t == typeof(ObscuredDouble))
        {
            return typeof(double);
        }
        if (t == typeof(ObscuredInt))
        {
            return typeof(int);
        }
        if (t == typeof(ObscuredFloat))
        {
            return typeof(float);
        }
        if (t == typeof(ObscuredBool))
        {
            return typeof(bool);
        }
        if (t == typeof(ObscuredLong))
        {
            return typeof(long);
        }
        if (t == typeof(ObscuredString))
        {
            return typeof(string);
        }

        // Null means no mapping, which matches CanSimpleConvert returning false for the same type.
        return null;
    }

    public override bool CanSimpleConvert(Type t)
    {
        return (t == typeof(ObscuredDouble) || t == typeof(ObscuredInt) || t == typeof(ObscuredFloat) || t == typeof(ObscuredBool)|| t == typeof(ObscuredLong)|| t == typeof(ObscuredString));
    }

    /// <summary>
    /// The unbox casts need value to be boxed as exactly the primitive GetSimpleType gives; a boxed
    /// int passed for ObscuredDouble, for example, throws InvalidCastException rather than
    /// converting.
    /// </summary>
    public override object ReadSimpleJson(Type type, object value)
    {
        if (type == typeof(ObscuredDouble))
        {   
           ObscuredDouble ret = (ObscuredDouble)((double)value);
            return ret;
        }
        if (type == typeof(ObscuredInt))
        {   
            ObscuredInt ret = (ObscuredInt)((int)value);
            return ret;
        }
        if (type == typeof(ObscuredFloat))
        {
            ObscuredFloat ret = (ObscuredFloat)((float)value);
            return ret;
        }
        if (type == typeof(ObscuredBool))
        {
            ObscuredBool ret = (ObscuredBool)((bool)value);
            return ret;
        }
        if (type == typeof(ObscuredLong))
        {
            ObscuredLong ret = (ObscuredLong)((long)value);
            return ret;
        }
        if (type == typeof(ObscuredString))
        {
            ObscuredString ret = (ObscuredString)((string)value);
            return ret;
        }

        return null;
    }

    public override object ReadJson(Type type, Dictionary<string, object> values)
    {
        // Indexing throws KeyNotFoundException when a component key is missing, while any extra
        // keys in values are ignored.
        if (type == typeof(Vector3))
        {
            return (new Vector3(
                CastFloat(values["x"]), // X
                CastFloat(values["y"]), // Y
                CastFloat(values["z"])  // Z
                ));
        }
        if (type == typeof(Vector2))
        {
            return (new Vector2(
                CastFloat(values["x"]), // X
                CastFloat(values["y"])  // Y
                ));
        }
        return (null);
    }

    public override void WriteSimpleJson(JsonWriter writer, Type type, object value)
    {
        // Each branch unwraps the obscured value through its explicit conversion, so only the
        // plain primitive reaches the writer.
        if (type == typeof(ObscuredDouble))
        {
            writer.Write((double)(ObscuredDouble)value);
        }
        else if (type == typeof(ObscuredInt))
        {
            writer.Write((int)(ObscuredInt)value);
        }
        else if (type == typeof(ObscuredFloat))
        {
            writer.Write((float)(ObscuredFloat)value);
        }
        else if (type == typeof(ObscuredBool))
        {
            writer.Write((bool)(ObscuredBool)value);
        }
        else if (type == typeof(ObscuredLong))
        {
            writer.Write((long)(ObscuredLong)value);
        }
        else if (type == typeof(ObscuredString))
        {
            writer.Write((string)(ObscuredString)value);
        }

        return;
    }

    public override Dictionary<string, object> WriteJson(Type type, object value)
    {
        // Components are stored as floats, so Vector3(1, 2, 3) becomes {x: 1, y: 2, z: 3}, the
        // same keys ReadJson looks up.
        if (type == typeof(Vector3))
        {
            Vector3 vector = (Vector3)value;
            return new Dictionary<string, object>
                {
                    { "x", vector.x }, // X
                    { "y", vector.y }, // Y
                    { "z", vector.z }  // Z
                };
        }
        if (type == typeof(Vector2))
        {
            Vector2 vector = (Vector2)value;
            return new Dictionary<string, object>
                {
                    { "x", vector.x }, // X
                    { "y", vector.y }  // Y
                };
        }
        return (null);
    }
}
