/*
 * A single shared options object that lets listeners subscribe to PropertyChanged and be told, by
 * name, which property changed; the nested attributes tag properties or methods with a numeric
 * range, step, sort priority and display name.
 */
using System;

public class SROptions
{
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class NumberRangeAttribute : Attribute
	{
		public readonly double Max;
		public readonly double Min;
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IncrementAttribute : Attribute
	{
		public readonly double Increment;
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class SortAttribute : Attribute
	{
		public readonly int SortPriority;
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class DisplayNameAttribute : Attribute
	{
		public readonly string Name;
	}

	private static readonly SROptions _current = new SROptions();

	public static SROptions Current
	{
		get
		{
			return _current;
		}
	}

	public event SROptionsPropertyChanged PropertyChanged;

	public void OnPropertyChanged(string propertyName)
	{
		// Checked first so that raising the event with no subscribers does nothing instead of
		// throwing.
		if (this.PropertyChanged != null)
		{
			this.PropertyChanged(this, propertyName);
		}
	}
}
