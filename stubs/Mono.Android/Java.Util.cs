// Stand-in for Mono.Android's Java.Util (collections, Date, Calendar, Locale). No Java VM: a
// collection made here holds its items in managed code.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Util
{
	public interface ICollection : IJavaObject { int Size (); bool IsEmpty { get; } }
	public interface IIterator : IJavaObject { bool HasNext { get; } Java.Lang.Object Next (); }

	[Register ("java/util/List", "", "Java.Util.IListInvoker")]
	public interface IList : ICollection
	{
		Java.Lang.Object Get (int location);
		bool Add (Java.Lang.Object @object);
	}

	[Register ("java/util/Map", "", "Java.Util.IMapInvoker")]
	public interface IMap : IJavaObject { int Size (); Java.Lang.Object Get (Java.Lang.Object key); }

	[Register ("java/util/Set", "", "Java.Util.ISetInvoker")]
	public interface ISet : ICollection { }

	public class AbstractCollection : Java.Lang.Object, ICollection
	{
		protected readonly List<Java.Lang.Object> items = new ();
		public AbstractCollection () { }
		protected AbstractCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual int Size () => items.Count;
		public virtual bool IsEmpty => items.Count == 0;
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class ArrayList : AbstractCollection, IList
	{
		public ArrayList () { }
		protected ArrayList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual bool Add (Java.Lang.Object @object) { items.Add (@object); return true; }
		public virtual Java.Lang.Object Get (int location) => items [location];
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class HashMap : Java.Lang.Object, IMap
	{
		readonly Dictionary<object, Java.Lang.Object> items = new ();
		public HashMap () { }
		public virtual int Size () => items.Count;
		public virtual Java.Lang.Object Get (Java.Lang.Object key) => key != null && items.TryGetValue (key.ToString (), out var v) ? v : null;
		public virtual Java.Lang.Object Put (Java.Lang.Object key, Java.Lang.Object value) { items [key?.ToString () ?? ""] = value; return null; }
	}

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		public Date () { Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (); }
		public Date (long milliseconds) { Time = milliseconds; }
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual long Time { get; set; }
	}

	public enum CalendarField { Era = 0, Year = 1, Month = 2, WeekOfYear = 3, Date = 5, DayOfMonth = 5, DayOfYear = 6, DayOfWeek = 7, HourOfDay = 11, Minute = 12, Second = 13 }

	public abstract class Calendar : Java.Lang.Object
	{
		DateTime value = DateTime.Now;
		public static Calendar Instance => new GregorianCalendar ();
		public static Calendar GetInstance (Locale locale) => new GregorianCalendar ();
		public virtual long TimeInMillis {
			get => new DateTimeOffset (value).ToUnixTimeMilliseconds ();
			set => this.value = DateTimeOffset.FromUnixTimeMilliseconds (value).LocalDateTime;
		}
		public virtual int FirstDayOfWeek { get; set; } = 1;
		public virtual int Get (CalendarField field) => field switch {
			CalendarField.Year => value.Year,
			CalendarField.Month => value.Month - 1,
			CalendarField.Date => value.Day,
			CalendarField.DayOfYear => value.DayOfYear,
			CalendarField.DayOfWeek => (int) value.DayOfWeek + 1,
			CalendarField.HourOfDay => value.Hour,
			CalendarField.Minute => value.Minute,
			CalendarField.Second => value.Second,
			_ => 0,
		};
		public virtual void Set (int year, int month, int date) { value = new DateTime (year, month + 1, date, value.Hour, value.Minute, value.Second); }
	}

	public class GregorianCalendar : Calendar { }

	public sealed class Locale : Java.Lang.Object
	{
		readonly string tag;
		public Locale (string language) { tag = language; }
		public Locale (string language, string country) { tag = language + "_" + country; }
		public static Locale Default => new Locale (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
		public static Locale Us => new Locale ("en", "US");
		public string Language => tag?.Split ('_') [0];
		public string Country => tag != null && tag.Contains ('_') ? tag.Split ('_') [1] : "";
		public override string ToString () => tag;
	}
}

namespace Java.Util.Concurrent { }
