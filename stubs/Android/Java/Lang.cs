// Stand-in for Mono.Android's Java.Lang types (Object, Throwable, Exception, IIterable).
// No JVM: a created Java object gets a fake non-zero handle from FakeJni; GetObject<T> hands back
// the registered peer of a handle or a new wrapper of the declared type (an interface's Invoker).
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        public Object()
        {
            SetHandle(FakeJni.NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// SetHandle ignores transfer: Mono.Android turns a local reference into a global one and
        /// frees the local one as JniHandleOwnership says, while here the handle is only mapped to
        /// this peer.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                FakeJni.Set(value, this);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T>(handle, transfer);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T)GetObject(handle, transfer, typeof(T));

        internal static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (FakeJni.Get(handle) is IJavaObject peer && type.IsInstanceOfType(peer))
                return peer;
            var impl = type.IsInterface || type.IsAbstract ? FindInvoker(type) : type;
            return Activator.CreateInstance(impl, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        // The generated Invoker of an interface/abstract class: named by the [Register] connector, else <Name>Invoker.
        static Type FindInvoker(Type type)
        {
            var names = new[] { type.GetCustomAttribute<RegisterAttribute>(false)?.Connector?.Split(',')[0].Trim(), type.FullName + "Invoker" };
            foreach (var name in names.Where(n => !string.IsNullOrEmpty(n)))
            {
                var found = type.Assembly.GetType(name) ?? type.Assembly.GetType(name.Replace('.', '+'))
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
                if (found != null && type.IsAssignableFrom(found))
                    return found;
            }
            var nested = type.DeclaringType?.GetNestedType(type.Name + "Invoker", BindingFlags.Public | BindingFlags.NonPublic);
            if (nested != null && type.IsAssignableFrom(nested))
                return nested;
            throw new InvalidOperationException("No Invoker type found for " + type.FullName);
        }

        // Like releasing the peer's global reference: the handle no longer maps to this object.
        public void Dispose()
        {
            FakeJni.Remove(handle);
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        /// <summary>
        /// This handle is never registered with FakeJni, so GetObject cannot find this exception
        /// from it, unlike Mono.Android, which registers a Throwable's peer like any other.
        /// </summary>
        readonly IntPtr handle = FakeJni.NewHandle();
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public IntPtr Handle => handle;
        /// <summary>
        /// Does nothing here, unlike Mono.Android, where Dispose releases the throwable's Java
        /// reference.
        /// </summary>
        public void Dispose() { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    [Register("java/lang/Iterable", "", "Java.Lang.IIterableInvoker")]
    public interface IIterable : IJavaObject
    {
    }

    [Register("java/lang/Iterable", DoNotGenerateAcw = true)]
    internal class IIterableInvoker : Object, IIterable
    {
        public IIterableInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
