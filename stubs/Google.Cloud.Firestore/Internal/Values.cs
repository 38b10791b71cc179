// Stand-in for the Google.Cloud.Firestore client library: value handling of the local store.
// Converts .NET values to Firestore values (null, bool, long, double, Timestamp, string,
// List<object>, Dictionary<string,object>), to and from typed JSON, back to requested .NET types,
// and compares them the way Firestore queries do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace Google.Cloud.Firestore.Internal
{
    /// <summary>
    /// Builds the stub's stored value model from .NET objects and carries it through storage, reads
    /// and queries. Writes pass values through FromClr with sentinels allowed, then through
    /// ResolveSentinels with the write time, then through ToJson. ToJson throws on a sentinel, so
    /// ResolveSentinels has to run before it. Reads go through FromJson and then ConvertTo into the
    /// caller's type, and query filters and sorting use Compare and ValuesEqual. ToJson, TypeOrder
    /// and Compare throw InvalidOperationException on any value that is not a null, bool, long,
    /// double, Timestamp, string, List&lt;object&gt; or Dictionary&lt;string, object&gt;.
    /// </summary>
    internal static class Values
    {
        // ---------- .NET value -> Firestore value ----------

        /// <summary>Converts a value given to a write or a query into the store's value model.
        /// With allowSentinels the server-timestamp sentinel passes through (not inside arrays).</summary>
        internal static object FromClr(object value, bool allowSentinels)
        {
            switch (value)
            {
                case null: return null;
                case ServerTimestampSentinel s:
                    if (!allowSentinels) throw new ArgumentException("FieldValue.ServerTimestamp cannot be used here.");
                    return s;
                case string s: return s;
                case bool b: return b;
                case Timestamp t: return t;
                case DateTime dt: return Timestamp.FromDateTime(dt);
                case DateTimeOffset dto: return Timestamp.FromDateTimeOffset(dto);
                case JToken token: return FromJToken(token, allowSentinels);
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _: case long _:
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case ulong u: return checked((long)u);
                case float _: case double _: case decimal _:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                // This stub refuses byte arrays, while the Firestore library stores them as bytes
                // values.
                case byte[] _:
                    throw new ArgumentException("Byte arrays (blobs) are not supported by this stand-in.");
                case IDictionary dict:
                    {
                        var map = new Dictionary<string, object>();
                        foreach (DictionaryEntry entry in dict)
                        {
                            if (!(entry.Key is string key))
                                throw new ArgumentException("Map keys must be strings, not " + entry.Key?.GetType());
                            map[key] = FromClr(entry.Value, allowSentinels);
                        }
                        return map;
                    }
                case IEnumerable<KeyValuePair<string, object>> pairs:
                    {
                        var map = new Dictionary<string, object>();
                        foreach (var pair in pairs) map[pair.Key] = FromClr(pair.Value, allowSentinels);
                        return map;
                    }
                case IEnumerable sequence:
                    {
                        var list = new List<object>();
                        foreach (var item in sequence) list.Add(FromClr(item, false));
                        return list;
                    }
            }

            Type type = value.GetType();
            if (type.GetCustomAttribute<FirestoreDataAttribute>() != null)
            {
                var map = new Dictionary<string, object>();
                foreach (var (prop, name) in MappedProperties(type))
                {
                    if (prop.GetMethod == null) continue;
                    map[name] = FromClr(prop.GetValue(value), allowSentinels);
                }
                return map;
            }
            if (IsAnonymousType(type))
            {
                var map = new Dictionary<string, object>();
                foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    map[prop.Name] = FromClr(prop.GetValue(value), allowSentinels);
                return map;
            }
            // Any type not matched above ends here, whereas the Firestore library also stores
            // other kinds, such as document references and geo points.
            throw new ArgumentException($"Unable to store a value of type {type.FullName}: use a dictionary, a primitive, " +
                                        "a list or a class marked [FirestoreData].");
        }

        private static object FromJToken(JToken token, bool allowSentinels)
        {
            switch (token)
            {
                case JObject obj:
                    {
                        var map = new Dictionary<string, object>();
                        foreach (var prop in obj.Properties()) map[prop.Name] = FromJToken(prop.Value, allowSentinels);
                        return map;
                    }
                case JArray array:
                    return array.Select(t => FromJToken(t, false)).ToList();
                case JValue v:
                    switch (v.Type)
                    {
                        case JTokenType.Null:
                        case JTokenType.Undefined:
                            return null;
                        case JTokenType.Integer:
                            return Convert.ToInt64(v.Value, CultureInfo.InvariantCulture);
                        case JTokenType.Float:
                            return Convert.ToDouble(v.Value, CultureInfo.InvariantCulture);
                        case JTokenType.String:
                        case JTokenType.Guid:
                        case JTokenType.Uri:
                            return Convert.ToString(v.Value, CultureInfo.InvariantCulture);
                        case JTokenType.Boolean:
                            return (bool)v.Value;
                        case JTokenType.Date:
                            return FromClr(v.Value, false);
                        default:
                            throw new ArgumentException("Unsupported JSON value type " + v.Type);
                    }
                default:
                    throw new ArgumentException("Unsupported JSON token " + token.Type);
            }
        }

        internal static IEnumerable<(PropertyInfo prop, string name)> MappedProperties(Type type)
        {
            foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var attr = prop.GetCustomAttribute<FirestorePropertyAttribute>(true);
                if (attr == null || prop.GetIndexParameters().Length != 0) continue;
                yield return (prop, attr.Name ?? prop.Name);
            }
        }

        private static bool IsAnonymousType(Type type)
            => type.IsDefined(typeof(CompilerGeneratedAttribute), false) && type.IsGenericType
               && type.Name.Contains("AnonymousType");

        /// <summary>Replaces server-timestamp sentinels (at any depth of maps) with the write time.</summary>
        internal static object ResolveSentinels(object value, Timestamp writeTime)
        {
            switch (value)
            {
                case ServerTimestampSentinel _: return writeTime;
                case Dictionary<string, object> map:
                    var result = new Dictionary<string, object>(map.Count);
                    foreach (var pair in map) result[pair.Key] = ResolveSentinels(pair.Value, writeTime);
                    return result;
                default: return value;
            }
        }

        // ---------- Firestore value <-> typed JSON ----------

        internal static JToken ToJson(object value)
        {
            switch (value)
            {
                case null: return new JObject(new JProperty("nullValue", JValue.CreateNull()));
                case bool b: return new JObject(new JProperty("booleanValue", b));
                case long l: return new JObject(new JProperty("integerValue", l));
                case double d:
                    return new JObject(new JProperty("doubleValue",
                        double.IsNaN(d) || double.IsInfinity(d) ? (JToken)d.ToString("R", CultureInfo.InvariantCulture) : d));
                case Timestamp t: return new JObject(new JProperty("timestampValue", t.ToIsoString()));
                case string s: return new JObject(new JProperty("stringValue", s));
                case List<object> list: return new JObject(new JProperty("arrayValue", new JArray(list.Select(ToJson))));
                case Dictionary<string, object> map: return new JObject(new JProperty("mapValue", MapToJson(map)));
                default: throw new InvalidOperationException("Not a stored value: " + value.GetType());
            }
        }

        internal static JObject MapToJson(Dictionary<string, object> map)
        {
            var obj = new JObject();
            foreach (var pair in map) obj.Add(pair.Key, ToJson(pair.Value));
            return obj;
        }

        internal static object FromJson(JToken token)
        {
            if (!(token is JObject obj) || obj.Count != 1)
                throw new FormatException("Bad stored value: " + token);
            var prop = obj.Properties().First();
            JToken v = prop.Value;
            switch (prop.Name)
            {
                case "nullValue": return null;
                case "booleanValue": return v.Value<bool>();
                case "integerValue":
                    return v.Type == JTokenType.String
                        ? long.Parse((string)v, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture)
                        : v.Value<long>();
                case "doubleValue":
                    return v.Type == JTokenType.String
                        ? double.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture)
                        : v.Value<double>();
                case "timestampValue": return Timestamp.ParseIso((string)v);
                case "stringValue": return (string)v;
                case "arrayValue": return ((JArray)v).Select(FromJson).ToList();
                case "mapValue": return MapFromJson((JObject)v);
                default: throw new FormatException("Unknown stored value kind: " + prop.Name);
            }
        }

        internal static Dictionary<string, object> MapFromJson(JObject obj)
        {
            var map = new Dictionary<string, object>();
            foreach (var prop in obj.Properties()) map[prop.Name] = FromJson(prop.Value);
            return map;
        }

        // ---------- copies and field paths ----------

        internal static object DeepCopy(object value)
        {
            switch (value)
            {
                case List<object> list: return list.Select(DeepCopy).ToList();
                case Dictionary<string, object> map: return CopyMap(map);
                default: return value;
            }
        }

        internal static Dictionary<string, object> CopyMap(Dictionary<string, object> map)
        {
            var copy = new Dictionary<string, object>(map.Count);
            foreach (var pair in map) copy[pair.Key] = DeepCopy(pair.Value);
            return copy;
        }

        /// <summary>Splits a dotted field path ("a.b.c") into field names.</summary>
        internal static string[] SplitFieldPath(string path)
        {
            if (string.IsNullOrEmpty(path)) throw new ArgumentException("Field path must not be empty.", nameof(path));
            var parts = path.Split('.');
            if (parts.Any(p => p.Length == 0)) throw new ArgumentException("Bad field path: " + path, nameof(path));
            return parts;
        }

        internal static bool TryGetField(Dictionary<string, object> fields, string path, out object value)
        {
            value = null;
            object current = fields;
            foreach (var part in SplitFieldPath(path))
            {
                if (!(current is Dictionary<string, object> map) || !map.TryGetValue(part, out current))
                    return false;
            }
            value = current;
            return true;
        }

        /// <summary>Recursively merges maps (SetOptions.MergeAll): map values are merged field by
        /// field, everything else replaces the old value.</summary>
        internal static void MergeInto(Dictionary<string, object> target, Dictionary<string, object> source)
        {
            foreach (var pair in source)
            {
                if (pair.Value is Dictionary<string, object> sourceMap &&
                    target.TryGetValue(pair.Key, out var existing) && existing is Dictionary<string, object> targetMap)
                {
                    MergeInto(targetMap, sourceMap);
                }
                else
                {
                    target[pair.Key] = DeepCopy(pair.Value);
                }
            }
        }

        /// <summary>Sets the value at a dotted field path, creating or replacing maps on the way.</summary>
        internal static void SetField(Dictionary<string, object> fields, string path, object value)
        {
            var parts = SplitFieldPath(path);
            var map = fields;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (!map.TryGetValue(parts[i], out var next) || !(next is Dictionary<string, object> nextMap))
                {
                    nextMap = new Dictionary<string, object>();
                    map[parts[i]] = nextMap;
                }
                map = nextMap;
            }
            map[parts[parts.Length - 1]] = value;
        }

        // ---------- Firestore value -> requested .NET type ----------

        internal static object ConvertTo(object value, Type target, string fieldPath)
        {
            if (target == typeof(object)) return DeepCopy(value);

            Type underlying = Nullable.GetUnderlyingType(target);
            if (underlying != null)
                return value == null ? null : ConvertTo(value, underlying, fieldPath);

            if (value == null)
            {
                if (!target.IsValueType) return null;
                throw Mismatch(value, target, fieldPath);
            }

            if (target == typeof(string))
                return value is string s ? s : throw Mismatch(value, target, fieldPath);
            if (target == typeof(bool))
                return value is bool b ? b : throw Mismatch(value, target, fieldPath);
            if (target == typeof(Timestamp))
                return value is Timestamp t ? t : throw Mismatch(value, target, fieldPath);
            if (target == typeof(DateTime))
                return value is Timestamp t1 ? t1.ToDateTime() : throw Mismatch(value, target, fieldPath);
            if (target == typeof(DateTimeOffset))
                return value is Timestamp t2 ? t2.ToDateTimeOffset() : throw Mismatch(value, target, fieldPath);

            if (target.IsEnum)
            {
                if (value is long enumValue) return Enum.ToObject(target, enumValue);
                throw Mismatch(value, target, fieldPath);
            }
            if (target == typeof(double) || target == typeof(float) || target == typeof(decimal))
            {
                if (value is long || value is double)
                    return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                throw Mismatch(value, target, fieldPath);
            }
            if (target == typeof(long) || target == typeof(int) || target == typeof(short) || target == typeof(sbyte) ||
                target == typeof(ulong) || target == typeof(uint) || target == typeof(ushort) || target == typeof(byte))
            {
                if (value is double d)
                {
                    if (Math.Floor(d) != d || double.IsInfinity(d)) throw Mismatch(value, target, fieldPath);
                    value = checked((long)d);
                }
                if (value is long l)
                {
                    try { return Convert.ChangeType(l, target, CultureInfo.InvariantCulture); }
                    catch (OverflowException) { throw Mismatch(value, target, fieldPath); }
                }
                throw Mismatch(value, target, fieldPath);
            }

            if (target.IsArray && target.GetArrayRank() == 1)
            {
                if (!(value is List<object> list)) throw Mismatch(value, target, fieldPath);
                Type elementType = target.GetElementType();
                var array = Array.CreateInstance(elementType, list.Count);
                for (int i = 0; i < list.Count; i++) array.SetValue(ConvertTo(list[i], elementType, fieldPath), i);
                return array;
            }

            if (target.IsGenericType)
            {
                Type def = target.GetGenericTypeDefinition();
                Type[] args = target.GetGenericArguments();
                if (def == typeof(List<>) || def == typeof(IList<>) || def == typeof(ICollection<>) || def == typeof(IEnumerable<>) ||
                    def == typeof(IReadOnlyList<>) || def == typeof(IReadOnlyCollection<>))
                {
                    if (!(value is List<object> list)) throw Mismatch(value, target, fieldPath);
                    var result = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(args[0]));
                    foreach (var item in list) result.Add(ConvertTo(item, args[0], fieldPath));
                    return result;
                }
                if ((def == typeof(Dictionary<,>) || def == typeof(IDictionary<,>) || def == typeof(IReadOnlyDictionary<,>)) &&
                    args[0] == typeof(string))
                {
                    if (!(value is Dictionary<string, object> map)) throw Mismatch(value, target, fieldPath);
                    var result = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(typeof(string), args[1]));
                    foreach (var pair in map) result[pair.Key] = ConvertTo(pair.Value, args[1], fieldPath + "." + pair.Key);
                    return result;
                }
            }

            if (target.GetCustomAttribute<FirestoreDataAttribute>() != null)
            {
                if (!(value is Dictionary<string, object> map)) throw Mismatch(value, target, fieldPath);
                object instance = Activator.CreateInstance(target, true);
                foreach (var (prop, name) in MappedProperties(target))
                {
                    if (prop.SetMethod == null || !map.TryGetValue(name, out var fieldValue)) continue;
                    prop.SetValue(instance, ConvertTo(fieldValue, prop.PropertyType, fieldPath + "." + name));
                }
                return instance;
            }

            throw new NotSupportedException($"Converting field '{fieldPath}' to {target.FullName} is not supported by this stand-in.");
        }

        private static Exception Mismatch(object value, Type target, string fieldPath)
            => new InvalidOperationException(
                $"Field '{fieldPath}' holds {KindName(value)} and cannot be converted to {target.FullName}.");

        internal static string KindName(object value)
        {
            switch (value)
            {
                case null: return "null";
                case bool _: return "a boolean";
                case long _: return "an integer";
                case double _: return "a double";
                case Timestamp _: return "a timestamp";
                case string _: return "a string";
                case List<object> _: return "an array";
                case Dictionary<string, object> _: return "a map";
                default: return value.GetType().Name;
            }
        }

        // ---------- ordering (Firestore's cross-type value order) ----------

        internal static int TypeOrder(object value)
        {
            switch (value)
            {
                case null: return 0;
                case bool _: return 1;
                case long _: case double _: return 2;
                case Timestamp _: return 3;
                case string _: return 4;
                // Ranks 5 to 7 are left unused. In Firestore's value order they belong to bytes,
                // references and geo points, which this stub never stores.
                case List<object> _: return 8;
                case Dictionary<string, object> _: return 9;
                default: throw new InvalidOperationException("Not a stored value: " + value.GetType());
            }
        }

        internal static int Compare(object a, object b)
        {
            int ta = TypeOrder(a), tb = TypeOrder(b);
            if (ta != tb) return ta.CompareTo(tb);
            switch (a)
            {
                case null: return 0;
                case bool ba: return ba.CompareTo((bool)b);
                case Timestamp tsa: return tsa.CompareTo((Timestamp)b);
                case string sa: return CompareStrings(sa, (string)b);
                case List<object> la:
                    {
                        var lb = (List<object>)b;
                        for (int i = 0; i < Math.Min(la.Count, lb.Count); i++)
                        {
                            int c = Compare(la[i], lb[i]);
                            if (c != 0) return c;
                        }
                        return la.Count.CompareTo(lb.Count);
                    }
                case Dictionary<string, object> ma:
                    {
                        var mb = (Dictionary<string, object>)b;
                        var ka = ma.Keys.OrderBy(k => k, Comparer<string>.Create(CompareStrings)).ToList();
                        var kb = mb.Keys.OrderBy(k => k, Comparer<string>.Create(CompareStrings)).ToList();
                        for (int i = 0; i < Math.Min(ka.Count, kb.Count); i++)
                        {
                            int c = CompareStrings(ka[i], kb[i]);
                            if (c != 0) return c;
                            c = Compare(ma[ka[i]], mb[kb[i]]);
                            if (c != 0) return c;
                        }
                        return ka.Count.CompareTo(kb.Count);
                    }
                default:
                    return CompareNumbers(a, b);
            }
        }

        private static int CompareNumbers(object a, object b)
        {
            if (a is long la && b is long lb) return la.CompareTo(lb);
            double da = Convert.ToDouble(a, CultureInfo.InvariantCulture);
            double db = Convert.ToDouble(b, CultureInfo.InvariantCulture);
            // NaN sorts before every other number.
            if (double.IsNaN(da)) return double.IsNaN(db) ? 0 : -1;
            if (double.IsNaN(db)) return 1;
            int c = da.CompareTo(db);
            if (c != 0) return c;
            // Same double value: settle long vs double exactly (large longs lose precision as doubles).
            if (a is long xl && b is double yd) return ((decimal)xl).CompareTo((decimal)yd);
            if (a is double xd && b is long yl) return ((decimal)xd).CompareTo((decimal)yl);
            return 0;
        }

        /// <summary>Compares strings by Unicode code point (the order of their UTF-8 bytes).</summary>
        internal static int CompareStrings(string a, string b)
        {
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                int ca = NextCodePoint(a, ref i);
                int cb = NextCodePoint(b, ref j);
                if (ca != cb) return ca.CompareTo(cb);
            }
            bool aLeft = i < a.Length, bLeft = j < b.Length;
            return aLeft == bLeft ? 0 : (aLeft ? 1 : -1);
        }

        private static int NextCodePoint(string s, ref int index)
        {
            char c = s[index];
            if (char.IsHighSurrogate(c) && index + 1 < s.Length && char.IsLowSurrogate(s[index + 1]))
            {
                int cp = char.ConvertToUtf32(c, s[index + 1]);
                index += 2;
                return cp;
            }
            index++;
            return c;
        }

        internal static bool ValuesEqual(object a, object b)
        {
            if (TypeOrder(a) != TypeOrder(b)) return false;
            if (a is double da && double.IsNaN(da)) return b is double db && double.IsNaN(db);
            return Compare(a, b) == 0;
        }
    }
}
