// Stand-in for SQLiteNetExtensions' TextBlob: as in the library, a [TextBlob("Column")] property
// is ignored by sqlite-net itself and is kept as JSON text in the named string property, which
// the *WithChildren operations write before saving and read back after loading.
using System.Reflection;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TextBlobAttribute : IgnoreAttribute
    {
        public TextBlobAttribute(string textProperty)
        {
            TextProperty = textProperty;
        }

        public string TextProperty { get; }
    }
}

namespace SQLiteNetExtensions.Extensions.TextBlob
{
    public static class TextBlobOperations
    {
        static IEnumerable<(PropertyInfo Blob, PropertyInfo Text)> BlobProperties(Type type) =>
            from p in type.GetRuntimeProperties()
            let a = p.GetCustomAttribute<TextBlobAttribute>()
            where a != null
            select (p, type.GetRuntimeProperty(a.TextProperty));

        public static void UpdateTextBlobProperties(object element)
        {
            foreach (var (blob, text) in BlobProperties(element.GetType()))
                text.SetValue(element, JsonConvert.SerializeObject(blob.GetValue(element)));
        }

        public static void GetTextBlobChildren(object element)
        {
            foreach (var (blob, text) in BlobProperties(element.GetType()))
            {
                var json = (string)text.GetValue(element);
                blob.SetValue(element, json == null ? null : JsonConvert.DeserializeObject(json, blob.PropertyType));
            }
        }
    }
}

namespace SQLiteNetExtensionsAsync.Extensions
{
    using SQLiteNetExtensions.Extensions.TextBlob;

    public static class WriteOperations
    {
        public static Task InsertOrReplaceWithChildrenAsync(this SQLiteAsyncConnection conn, object element, bool recursive = false)
        {
            TextBlobOperations.UpdateTextBlobProperties(element);
            return conn.InsertOrReplaceAsync(element);
        }
    }

    public static class ReadOperations
    {
        public static async Task<T> GetWithChildrenAsync<T>(this SQLiteAsyncConnection conn, object pk, bool recursive = false) where T : new()
        {
            var element = await conn.GetAsync<T>(pk);
            TextBlobOperations.GetTextBlobChildren(element);
            return element;
        }

        public static async Task<T> FindWithChildrenAsync<T>(this SQLiteAsyncConnection conn, object pk, bool recursive = false) where T : new()
        {
            var element = await conn.FindAsync<T>(pk);
            if (element != null) TextBlobOperations.GetTextBlobChildren(element);
            return element;
        }
    }
}
