// Stand-in for the Google.Cloud.Firestore.V1 namespace of the real library. Nothing in it is used;
// it only has to exist for `using Google.Cloud.Firestore.V1;`. Deliberately no type named Cursor.
namespace Google.Cloud.Firestore.V1
{
    internal static class NamespaceMarker
    {
    }
}
