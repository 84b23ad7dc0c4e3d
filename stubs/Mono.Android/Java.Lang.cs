// Stand-in for Mono.Android's Java.Lang: the base peer type and boxed primitives.
// A peer made here has no Java object behind it (Handle is zero).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public interface IObject : IJavaObject { }
	public interface ICharSequence : IJavaObject, IEnumerable<char> { int Length (); char CharAt (int index); string ToString (); }
	public interface IRunnable : IJavaObject { void Run (); }
	public interface IComparable : IJavaObject { int CompareTo (Java.Lang.Object o); }
	public interface IIterable : IJavaObject { }
	public interface ICloneable : IJavaObject { }
	public interface IAutoCloseable : IJavaObject { void Close (); }

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		// Managed stand-in values carried by boxed primitives (Java.Lang.Boolean etc.).
		internal object managedValue;

		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { Handle = value; }

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { }

		public override string ToString () => managedValue?.ToString () ?? base.ToString ();
		public virtual bool Equals (Object obj) => ReferenceEquals (this, obj);
		public override bool Equals (object obj) => obj is Object o ? Equals (o) : false;
		public override int GetHashCode () => base.GetHashCode ();
		public Java.Lang.Class Class => new Java.Lang.Class ();

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
		public static Object GetObject (IntPtr handle, JniHandleOwnership transfer) => null;
		public static Object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type) => null;

		public static implicit operator Object (bool value) => new Boolean (value);
		public static implicit operator Object (sbyte value) => new Byte (value);
		public static implicit operator Object (char value) => new Character (value);
		public static implicit operator Object (short value) => new Short (value);
		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (long value) => new Long (value);
		public static implicit operator Object (float value) => new Float (value);
		public static implicit operator Object (double value) => new Double (value);
		public static implicit operator Object (string value) => value == null ? null : new String (value);

		public static explicit operator bool (Object value) => value?.managedValue is bool b && b;
		public static explicit operator int (Object value) => value?.managedValue is IConvertible c ? c.ToInt32 (null) : 0;
		public static explicit operator long (Object value) => value?.managedValue is IConvertible c ? c.ToInt64 (null) : 0;
		public static explicit operator float (Object value) => value?.managedValue is IConvertible c ? c.ToSingle (null) : 0;
		public static explicit operator double (Object value) => value?.managedValue is IConvertible c ? c.ToDouble (null) : 0;
		public static explicit operator string (Object value) => value?.ToString ();

		public static Object [] FromArray<T> (T [] value) => null;
	}

	public sealed class Class : Object
	{
		public string Name => null;
		public string SimpleName => null;
		public static Class FromType (Type type) => new Class ();
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : global::System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		public Throwable () { }
		public Throwable (string message) : base (message) { }
		public Throwable (string message, Throwable cause) : base (message, cause) { }
		public Throwable (IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { Handle = value; }
		public virtual string LocalizedMessage => Message;
		public Throwable Cause => InnerException as Throwable;
		public void Dispose () { Dispose (true); }
		protected virtual void Dispose (bool disposing) { }
		public static Throwable FromException (global::System.Exception e) => e as Throwable ?? new Throwable (e?.Message);
	}

	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (string message) : base (message) { }
		public IllegalStateException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object, IComparable
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int CompareTo (Object o) => 0;
		public string Name () => null;
		public int Ordinal () => 0;
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value; managedValue = value; }
		public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int Length () => value?.Length ?? 0;
		public char CharAt (int index) => value [index];
		public override string ToString () => value;
		public IEnumerator<char> GetEnumerator () => (value ?? "").GetEnumerator ();
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	public abstract class Number : Object
	{
		protected Number () { }
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int IntValue () => managedValue is IConvertible c ? c.ToInt32 (null) : 0;
		public long LongValue () => managedValue is IConvertible c ? c.ToInt64 (null) : 0;
		public float FloatValue () => managedValue is IConvertible c ? c.ToSingle (null) : 0;
		public double DoubleValue () => managedValue is IConvertible c ? c.ToDouble (null) : 0;
	}

	public sealed class Boolean : Object
	{
		public static Boolean True => new Boolean (true);
		public static Boolean False => new Boolean (false);
		public Boolean (bool value) { managedValue = value; }
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool BooleanValue () => managedValue is bool b && b;
		public static explicit operator bool (Boolean value) => value?.BooleanValue () ?? false;
	}

	public sealed class Byte : Number
	{
		public Byte (sbyte value) { managedValue = value; }
		public Byte (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public sealed class Character : Object
	{
		public Character (char value) { managedValue = value; }
		public Character (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public sealed class Short : Number
	{
		public Short (short value) { managedValue = value; }
		public Short (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public sealed class Integer : Number
	{
		public Integer (int value) { managedValue = value; }
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator int (Integer value) => value?.IntValue () ?? 0;
	}

	public sealed class Long : Number
	{
		public Long (long value) { managedValue = value; }
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator long (Long value) => value?.LongValue () ?? 0;
	}

	public sealed class Float : Number
	{
		public Float (float value) { managedValue = value; }
		public Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator Float (float value) => new Float (value);
		public static explicit operator float (Float value) => value?.FloatValue () ?? 0;
	}

	public sealed class Double : Number
	{
		public Double (double value) { managedValue = value; }
		public Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static explicit operator double (Double value) => value?.DoubleValue () ?? 0;
	}

	public class Thread : Object
	{
		public Thread (IRunnable runnable) { }
		public Thread (Action action) { }
		public void Start () { }
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
	}
}

namespace Java.IO
{
	public interface ISerializable : Android.Runtime.IJavaObject { }
	public interface ICloseable : Android.Runtime.IJavaObject { void Close (); }
	public abstract class InputStream : Java.Lang.Object
	{
		protected InputStream () { }
		protected InputStream (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
	}
	public class File : Java.Lang.Object
	{
		public File (string path) { AbsolutePath = path; }
		public string AbsolutePath { get; }
		public string Path => AbsolutePath;
	}
	public class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
	}
}
