// Stand-in for Java.Interop (JniPeerMembers, JniObjectReference, JniArgumentValue, EventHelper, TypeManager).
// No JVM: member invocations do nothing and answer 0/false; object-returning ones answer a fresh
// fake handle, which the generated code wraps through Java.Lang.Object.GetObject<T>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    // A JNI argument (jvalue union); unmanaged, as generated code stackallocs it.
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] readonly long j;
        [FieldOffset(0)] readonly double d;
        public JniArgumentValue(IntPtr value) : this() { j = (long)value; }
        public JniArgumentValue(bool value) : this() { j = value ? 1 : 0; }
        public JniArgumentValue(int value) : this() { j = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { d = value; }
        public JniArgumentValue(double value) : this() { d = value; }
    }

    public sealed class JniType
    {
        /// <summary>
        /// Any name is accepted, and the handle holds only the name string, whereas Java.Interop's
        /// JniType looks the class up in the JVM and throws when it isn't found.
        /// </summary>
        internal JniType(string name) { Name = name; PeerReference = new JniObjectReference(FakeJni.NewHandle(name)); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }

        static JniObjectReference NewObject() => new JniObjectReference(FakeJni.NewHandle());

        public sealed unsafe class JniInstanceMethods
        {
            internal JniInstanceMethods() { }
            /// <summary>
            /// The constructor signature, declaring type and arguments are ignored, and no Java
            /// constructor runs. The handle has no value stored under it.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => NewObject();
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => NewObject();
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => NewObject();
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => NewObject();
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
        }

        public sealed unsafe class JniStaticMethods
        {
            internal JniStaticMethods() { }
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => NewObject();
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
        }
    }

    // Keeps one listener implementor per event source and adds/removes .NET handlers on it.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor impl))
                return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(default);
                implementor = null;
            }
        }
    }

    // Java class name -> managed type lookups registered by the bindings.
    public static class TypeManager
    {
        static readonly List<(string Package, Converter<string, Type> Lookup)> packages = new List<(string, Converter<string, Type>)>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                TypeManager.packages.AddRange(packages.Zip(lookups, (p, l) => (p, l)));
        }

        // mappings: "java/type:Managed.Type" entries
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var entry = mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal));
            return entry?.Substring(javaType.Length + 1);
        }
    }
}
