// Stand-in for Mono.Android's Java.IO (File, OutputStream, FileOutputStream), Java.Util (ArrayList),
// Java.Net (Proxy) and Org.Json (JSONObject, JSONArray).
// Java.IO.File/FileOutputStream work on real files; JSONObject parses with System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }
        /// <summary>
        /// A null parent throws NullReferenceException here, whereas Java treats new File(null,
        /// child) as new File(child).
        /// </summary>
        public File(File parent, string child) { Path = System.IO.Path.Combine(parent.Path, child); }

        public string Path { get; }

        public bool Mkdirs()
        {
            if (System.IO.Directory.Exists(Path))
                return false;
            // If the directory can't be created, a .NET exception is thrown here, whereas Java's
            // mkdirs returns false.
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (System.IO.File.Exists(Path))
                return false;
            using (System.IO.File.Create(Path)) { }
            return true;
        }

        public override string ToString() => Path;
    }

    [Register("java/io/OutputStream", DoNotGenerateAcw = true)]
    public abstract class OutputStream : Java.Lang.Object
    {
        public abstract void Write(byte[] buffer);
        public virtual Task WriteAsync(byte[] buffer) => Task.Run(() => Write(buffer));
        public virtual void Close() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    [Register("java/io/FileOutputStream", DoNotGenerateAcw = true)]
    public class FileOutputStream : OutputStream
    {
        readonly System.IO.FileStream stream;

        public FileOutputStream(File file) { stream = new System.IO.FileStream(file.Path, System.IO.FileMode.Create, System.IO.FileAccess.Write); }

        public override void Write(byte[] buffer)
        {
            lock (stream)
                stream.Write(buffer, 0, buffer.Length);
        }

        public override void Close() => stream.Dispose();
    }
}

namespace Java.Util
{
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class ArrayList : Java.Lang.Object, Java.Lang.IIterable, IEnumerable
    {
        readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();

        public ArrayList() { Android.Runtime.FakeJni.Set(Handle, items); }

        public virtual bool Add(Java.Lang.Object item)
        {
            items.Add(item);
            return true;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}

namespace Java.Net
{
    [Register("java/net/Proxy", DoNotGenerateAcw = true)]
    public class Proxy : Java.Lang.Object
    {
        protected Proxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        readonly JsonElement root;

        public JSONObject(string json)
        {
            try
            {
                root = JsonDocument.Parse(json ?? throw new JSONException("Value null cannot be converted to JSONObject")).RootElement;
            }
            catch (JsonException e)
            {
                throw new JSONException(e.Message);
            }
            if (root.ValueKind != JsonValueKind.Object)
                throw new JSONException("Value " + json + " cannot be converted to JSONObject");
        }

        public virtual string GetString(string name)
        {
            // A JSON null throws here, whereas Android's getString returns the text "null" for it.
            if (!root.TryGetProperty(name, out var value) || value.ValueKind == JsonValueKind.Null)
                throw new JSONException("No value for " + name);
            return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
        }
    }

    [Register("org/json/JSONArray", DoNotGenerateAcw = true)]
    public class JSONArray : Java.Lang.Object
    {
        protected JSONArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("org/json/JSONException", DoNotGenerateAcw = true)]
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }
}
