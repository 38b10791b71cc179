// Stand-in for Google.Cloud.Firestore's mapping attributes: [FirestoreData] marks a class whose
// [FirestoreProperty] properties the local file-backed Firestore reads and writes by field name.
using System;

namespace Google.Cloud.Firestore
{
    /// <summary>Marks a class (or struct) that can be written to and read from documents.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    public sealed class FirestoreDataAttribute : Attribute
    {
    }

    /// <summary>Maps a property to a document field; the field name defaults to the property name.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FirestorePropertyAttribute : Attribute
    {
        public FirestorePropertyAttribute() { }

        public FirestorePropertyAttribute(string name)
        {
            Name = name;
        }

        /// <summary>The document field name, or null to use the property name.</summary>
        public string Name { get; }
    }
}
