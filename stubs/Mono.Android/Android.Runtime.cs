// Stand-in for Mono.Android's Android.Runtime: JNI helpers that generated bindings call.
// No Java VM exists here: JNI calls are no-ops that return the default value; handles are zero.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable, IJavaPeerable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
	}

	[AttributeUsage (AttributeTargets.ReturnValue | AttributeTargets.Parameter, AllowMultiple = false)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All, AllowMultiple = true)]
	public sealed class AnnotationAttribute : Attribute
	{
		public string JavaName { get; }
		public AnnotationAttribute (string javaName) { JavaName = javaName; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
		public bool Conditional;
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
	}

	public struct JValue
	{
		public static JValue Zero = default;
		readonly long value;
		public JValue (bool value) { this.value = value ? 1 : 0; }
		public JValue (sbyte value) { this.value = value; }
		public JValue (char value) { this.value = value; }
		public JValue (short value) { this.value = value; }
		public JValue (int value) { this.value = value; }
		public JValue (long value) { this.value = value; }
		public JValue (float value) { this.value = BitConverter.SingleToInt32Bits (value); }
		public JValue (double value) { this.value = BitConverter.DoubleToInt64Bits (value); }
		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (IJavaObject value) { this.value = value == null ? 0 : (long) value.Handle; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr Handle => IntPtr.Zero;

		public static IntPtr NewString (string text) => IntPtr.Zero;
		public static IntPtr NewString (Java.Lang.ICharSequence text) => IntPtr.Zero;
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteWeakGlobalRef (IntPtr jobject) { }
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static IntPtr NewLocalRef (IntPtr jobject) => jobject;
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => true;
		public static bool IsSameObject (IntPtr o1, IntPtr o2) => o1 == o2;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		public static IntPtr FindClass (string classname) => IntPtr.Zero;
		public static IntPtr FindClass (Type type) => IntPtr.Zero;
		public static string GetJniName (Type type) => null;
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr ToJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticObjectField (IntPtr kls, IntPtr fieldID) => IntPtr.Zero;
		public static IntPtr GetObjectField (IntPtr obj, IntPtr fieldID) => IntPtr.Zero;

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue [] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue [] parms) { }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue [] parms) => IntPtr.Zero;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue [] parms) => false;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue [] parms) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
		public static T [] GetArray<T> (IntPtr array_ptr) => null;
		public static T [] GetArray<T> (Java.Lang.Object [] array) => null;
		public static void CopyArray<T> (IntPtr src, T [] dest) { }
		public static void CopyArray<T> (T [] src, IntPtr dest) { }
		public static void CopyArray (IntPtr src, Array dest, Type elementType) { }
		public static void CopyArray (Array src, Type elementType, IntPtr dest) { }
		public static void CopyArray (IntPtr src, string [] dest) { }
		public static void CopyArray (string [] src, IntPtr dest) { }
		public static void CopyArray (IntPtr src, int [] dest) { }
		public static void CopyArray (int [] src, IntPtr dest) { }
		public static void CopyArray (IntPtr src, byte [] dest) { }
		public static void CopyArray (byte [] src, IntPtr dest) { }
		public static IntPtr NewArray<T> (T [] array) => IntPtr.Zero;
		public static IntPtr NewArray (string [] array) => IntPtr.Zero;
		public static IntPtr NewArray (int [] array) => IntPtr.Zero;
		public static IntPtr NewArray (byte [] array) => IntPtr.Zero;
		public static IntPtr NewArray (Array value, Type elementType) => IntPtr.Zero;
	}

	public static class TypeManager
	{
		static readonly List<(string [] packages, Converter<string, Type> [] lookups)> registrations = new ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (registrations)
				registrations.Add ((packages, lookups));
		}

		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var mapping in mappings) {
				int colon = mapping.IndexOf (':');
				if (colon > 0 && string.CompareOrdinal (mapping, 0, javaType, 0, colon) == 0 && javaType.Length == colon)
					return mapping.Substring (colon + 1);
			}
			return null;
		}

		public static void RegisterType (string java_class, Type t) { }
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
			=> instance as TResult;
	}

	public sealed class InputStreamAdapter : Java.Lang.Object
	{
		public Stream BaseStream { get; }
		public InputStreamAdapter (Stream stream) { BaseStream = stream; }
		public static IntPtr ToLocalJniHandle (Stream value) => IntPtr.Zero;
	}

	public sealed class InputStreamInvoker : Stream
	{
		public InputStreamInvoker (Java.IO.InputStream stream) { }
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => 0;
		public override long Position { get => 0; set { } }
		public override void Flush () { }
		public override int Read (byte [] buffer, int offset, int count) => 0;
		public override long Seek (long offset, SeekOrigin origin) => 0;
		public override void SetLength (long value) { }
		public override void Write (byte [] buffer, int offset, int count) { }
	}

	public class JavaCollection : Java.Lang.Object, ICollection
	{
		protected readonly List<object> items = new ();
		public JavaCollection () { }
		public JavaCollection (IEnumerable items) { foreach (var i in items) this.items.Add (i); }
		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int Count => items.Count;
		public bool IsSynchronized => false;
		public object SyncRoot => items;
		public void CopyTo (Array array, int index) => ((ICollection) items).CopyTo (array, index);
		public IEnumerator GetEnumerator () => items.GetEnumerator ();
		public static ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection items) => IntPtr.Zero;
	}

	public class JavaCollection<T> : JavaCollection, ICollection<T>
	{
		public JavaCollection () { }
		public JavaCollection (IEnumerable<T> items) : base (items) { }
		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) { foreach (var i in items) array [arrayIndex++] = (T) i; }
		public bool Remove (T item) => items.Remove (item);
		IEnumerator<T> IEnumerable<T>.GetEnumerator () { foreach (var i in items) yield return (T) i; }
		public static new ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => IntPtr.Zero;
	}

	public class JavaSet : JavaCollection
	{
		public JavaSet () { }
		public JavaSet (IEnumerable items) : base (items) { }
		public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static new JavaSet FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static new IntPtr ToLocalJniHandle (ICollection items) => IntPtr.Zero;
	}

	public class JavaSet<T> : JavaCollection<T>
	{
		public JavaSet () { }
		public JavaSet (IEnumerable<T> items) : base (items) { }
		public static new ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static new IntPtr ToLocalJniHandle (ICollection<T> items) => IntPtr.Zero;
	}

	public class JavaList : Java.Lang.Object, IList
	{
		protected readonly List<object> items = new ();
		public JavaList () { }
		public JavaList (IEnumerable items) { foreach (var i in items) this.items.Add (i); }
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public object this [int index] { get => items [index]; set => items [index] = value; }
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public int Count => items.Count;
		public bool IsSynchronized => false;
		public object SyncRoot => items;
		public int Add (object value) { items.Add (value); return items.Count - 1; }
		public void Clear () => items.Clear ();
		public bool Contains (object value) => items.Contains (value);
		public void CopyTo (Array array, int index) => ((ICollection) items).CopyTo (array, index);
		public IEnumerator GetEnumerator () => items.GetEnumerator ();
		public int IndexOf (object value) => items.IndexOf (value);
		public void Insert (int index, object value) => items.Insert (index, value);
		public void Remove (object value) => items.Remove (value);
		public void RemoveAt (int index) => items.RemoveAt (index);
		public int Size () => items.Count;
		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList items) => IntPtr.Zero;
	}

	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList () { }
		public JavaList (IEnumerable<T> items) { foreach (var i in items) this.items.Add (i); }
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public new T this [int index] { get => (T) items [index]; set => items [index] = value; }
		public void Add (T item) => items.Add (item);
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) { foreach (var i in items) array [arrayIndex++] = (T) i; }
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		IEnumerator<T> IEnumerable<T>.GetEnumerator () { foreach (var i in items) yield return (T) i; }
		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		readonly Dictionary<K, V> items = new ();
		public JavaDictionary () { }
		public JavaDictionary (IDictionary<K, V> items) { foreach (var kv in items) this.items [kv.Key] = kv.Value; }
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public V this [K key] { get => items [key]; set => items [key] = value; }
		public ICollection<K> Keys => items.Keys;
		public ICollection<V> Values => items.Values;
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (K key, V value) => items.Add (key, value);
		public void Add (KeyValuePair<K, V> item) => items.Add (item.Key, item.Value);
		public void Clear () => items.Clear ();
		public bool Contains (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) items).Contains (item);
		public bool ContainsKey (K key) => items.ContainsKey (key);
		public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>) items).CopyTo (array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => items.GetEnumerator ();
		public bool Remove (K key) => items.Remove (key);
		public bool Remove (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) items).Remove (item);
		public bool TryGetValue (K key, out V value) => items.TryGetValue (key, out value);
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => IntPtr.Zero;
	}

	public sealed class JavaArray<T> : Java.Lang.Object, IList<T>
	{
		readonly List<T> items = new ();
		public JavaArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public T this [int index] { get => items [index]; set => items [index] = value; }
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		public void RemoveAt (int index) => items.RemoveAt (index);
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> value) => IntPtr.Zero;
	}
}
