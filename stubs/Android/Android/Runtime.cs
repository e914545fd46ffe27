// Stand-in for Mono.Android's Android.Runtime (RegisterAttribute, JNIEnv, JValue, JavaList, JavaDictionary ...).
// JNI calls reach no JVM: FakeJni hands out non-zero fake handles (a counter) and keeps what a handle
// stands for (a managed peer, a string, an array); void calls do nothing, primitive calls return 0/false,
// object calls return a fresh handle that GetObject<T> wraps in the declared type.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method
        | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    // The fake JNI handle table.
    internal static class FakeJni
    {
        static long next = 0x10000;
        static readonly ConcurrentDictionary<IntPtr, object> values = new ConcurrentDictionary<IntPtr, object>();

        public static IntPtr NewHandle(object value = null)
        {
            var handle = (IntPtr)Interlocked.Add(ref next, 4);
            if (value != null)
                values[handle] = value;
            return handle;
        }

        public static object Get(IntPtr handle) => handle != IntPtr.Zero && values.TryGetValue(handle, out var v) ? v : null;
        public static void Set(IntPtr handle, object value) => values[handle] = value;
        public static void Remove(IntPtr handle) => values.TryRemove(handle, out _);
    }

    // A JNI argument (jvalue union); unmanaged, as generated code stackallocs it.
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] readonly long j;
        [FieldOffset(0)] readonly double d;
        public JValue(IntPtr value) : this() { j = (long)value; }
        public JValue(bool value) : this() { j = value ? 1 : 0; }
        public JValue(int value) : this() { j = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { d = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IJavaObject value) : this() { j = (long)(value?.Handle ?? IntPtr.Zero); }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate is returned unwrapped, whereas Xamarin.Android wraps it so that managed
        /// exceptions thrown in Java callbacks are caught and reported.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => FakeJni.NewHandle();
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => FakeJni.NewHandle();
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => FakeJni.NewHandle();
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => 0;
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) => 0;

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : FakeJni.NewHandle(text);

        // A handle that no string was stored under is a string the (absent) SDK made: empty.
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
            => value == IntPtr.Zero ? null : FakeJni.Get(value) as string ?? (FakeJni.Get(value) is IJavaObject o ? o.ToString() : "");

        public static IntPtr NewArray(byte[] array) => array == null ? IntPtr.Zero : FakeJni.NewHandle(array.Clone());

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            return FakeJni.Get(array_ptr) as Array ?? Array.CreateInstance(element_type ?? typeof(object), 0);
        }

        public static void CopyArray(IntPtr src, byte[] dest)
        {
            if (FakeJni.Get(src) is byte[] stored)
                Array.Copy(stored, dest, Math.Min(stored.Length, dest.Length));
        }

        public static void CopyArray(byte[] src, IntPtr dest)
        {
            if (FakeJni.Get(dest) is byte[] stored)
                Array.Copy(src, stored, Math.Min(stored.Length, src.Length));
        }

        /// <summary>
        /// Deleting a reference frees nothing and leaves the handle's value in the table.
        /// NewGlobalRef hands back the same handle instead of making a separate global reference as
        /// JNI does.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static IntPtr GetObjectClass(IntPtr jobject) => FakeJni.NewHandle();
        /// <summary>
        /// The class is ignored: any non-zero object counts as an instance and a zero handle does
        /// not, whereas JNI checks the class and treats a null object as an instance of every
        /// class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => obj != IntPtr.Zero;

        /// <summary>
        /// The name comes from the nearest managed type, walking base types, that carries a
        /// Register name, instead of from the JVM. A handle with no stored peer, or a peer whose
        /// types carry no Register name, gives java/lang/Object.
        /// </summary>
        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var type = FakeJni.Get(jobject)?.GetType();
            for (; type != null; type = type.BaseType)
            {
                var name = ((RegisterAttribute)Attribute.GetCustomAttribute(type, typeof(RegisterAttribute), false))?.Name;
                if (name != null)
                    return name;
            }
            return "java/lang/Object";
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
        /// <summary>
        /// The class name, constructor signature and arguments are ignored, and no Java constructor
        /// runs. The new handle has no value stored, so FakeJni.Get on it gives null.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature, params JValue[] constructorParameters) => FakeJni.NewHandle();
        public static void FinishCreateInstance(IntPtr instance, string constructorSignature, params JValue[] constructorParameters) { }
    }

    // java.util.List seen from .NET: a managed list behind a fake handle.
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public sealed class JavaList<T> : Java.Lang.Object, IList<T>
    {
        readonly List<T> items;

        public JavaList() { items = new List<T>(); }
        public JavaList(IEnumerable<T> items) { this.items = new List<T>(items); }

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (FakeJni.Get(handle) is IList<T> list)
                return list;
            if (FakeJni.Get(handle) is IEnumerable any)
                return new JavaList<T>(any.Cast<T>());
            return new JavaList<T>();
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
            => items == null ? IntPtr.Zero : items is Java.Lang.Object o ? o.Handle : new JavaList<T>(items).Handle;

        public T this[int index] { get => items[index]; set => items[index] = value; }
        public int Count => items.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => items.Add(item);
        public void Clear() => items.Clear();
        public bool Contains(T item) => items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        public int IndexOf(T item) => items.IndexOf(item);
        public void Insert(int index, T item) => items.Insert(index, item);
        public bool Remove(T item) => items.Remove(item);
        public void RemoveAt(int index) => items.RemoveAt(index);
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    // java.util.Map seen from .NET: a managed dictionary behind a fake handle.
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public sealed class JavaDictionary<K, V> : Java.Lang.Object
    {
        readonly Dictionary<K, V> items;

        JavaDictionary(IDictionary<K, V> items) { this.items = new Dictionary<K, V>(items); }

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (FakeJni.Get(handle) is JavaDictionary<K, V> map)
                return map.items;
            return FakeJni.Get(handle) as IDictionary<K, V> ?? new Dictionary<K, V>();
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items)
            => items == null ? IntPtr.Zero : new JavaDictionary<K, V>(items).Handle;
    }
}
