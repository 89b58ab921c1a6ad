// Stand-in for the Unity engine: JsonUtility, filling and writing the public (and [SerializeField])
// fields of [Serializable] types as Unity's serializer does, with LitJson doing the JSON text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using LitJson;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static IEnumerable<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f) && Serializable(f.FieldType))
                        yield return f;
        }

        /// <summary>Unity's rule for a field it keeps: public or [SerializeField], not [NonSerialized] nor readonly.</summary>
        public static bool IsSerialized(FieldInfo f)
        {
            return !f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null);
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            // A field holding a UnityEngine.Object is dropped here, both when writing and when
            // reading; Unity's JsonUtility writes such a reference as an instanceID.
            return !typeof(Object).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericTypeDefinition;
        }

        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var writer = new JsonWriter { PrettyPrint = prettyPrint };
            Write(writer, obj);
            return writer.ToString();
        }

        static void Write(JsonWriter w, object value)
        {
            switch (value)
            {
                // A null nested object is written as {}; Unity keeps no null for such a field and
                // writes an instance with its default values.
                case null: w.WriteObjectStart(); w.WriteObjectEnd(); return;
                case string s: w.Write(s); return;
                case bool b: w.Write(b); return;
                case float f: w.Write(double.Parse(f.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)); return;
                case double d: w.Write(d); return;
                case long l: w.Write(l); return;
                case ulong ul: w.Write(ul); return;
                case Enum e: w.Write(Convert.ToInt32(e)); return;
                case IConvertible c when value.GetType().IsPrimitive: w.Write(Convert.ToInt32(c)); return;
                case IList list:
                    w.WriteArrayStart();
                    foreach (object item in list) Write(w, item);
                    w.WriteArrayEnd();
                    return;
            }
            w.WriteObjectStart();
            foreach (FieldInfo f in Fields(value.GetType()))
            {
                w.WritePropertyName(f.Name);
                object v = f.GetValue(value);
                if (v == null && f.FieldType == typeof(string)) v = "";
                if (v == null && typeof(IList).IsAssignableFrom(f.FieldType)) { w.WriteArrayStart(); w.WriteArrayEnd(); continue; }
                Write(w, v);
            }
            w.WriteObjectEnd();
        }

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            JsonData data = JsonMapper.ToObject(json);
            if (!data.IsObject) throw new ArgumentException("JSON must represent an object type.");
            return Read(data, type, null);
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            Read(JsonMapper.ToObject(json), objectToOverwrite.GetType(), objectToOverwrite);
        }

        static object Create(Type type)
        {
            return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
        }

        static object Read(JsonData data, Type type, object target)
        {
            if (data == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return data.IsString ? (string)data : data.ToString();
            if (type.IsEnum) return data.IsString ? Enum.Parse(type, (string)data) : Enum.ToObject(type, Convert.ToInt64(Scalar(data)));
            if (type == typeof(bool)) return data.IsBoolean ? (bool)data : Convert.ToBoolean(Scalar(data));
            if (type.IsPrimitive) return Convert.ChangeType(Scalar(data), type, CultureInfo.InvariantCulture);
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                if (data.IsArray) foreach (JsonData item in data) list.Add(Read(item, element, null));
                if (!type.IsArray) return list;
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            object obj = target ?? Create(type);
            if (!data.IsObject) return obj;
            foreach (FieldInfo f in Fields(type))
                if (data.ContainsKey(f.Name)) f.SetValue(obj, Read(data[f.Name], f.FieldType, null));
            return obj;
        }

        static object Scalar(JsonData d)
        {
            if (d.IsInt) return (int)d;
            if (d.IsLong) return (long)d;
            if (d.IsDouble) return (double)d;
            if (d.IsBoolean) return (bool)d ? 1 : 0;
            if (d.IsString) return double.Parse((string)d, CultureInfo.InvariantCulture);
            return 0;
        }
    }
}
