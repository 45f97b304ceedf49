// Stand-in for ObscuredInt of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit keeps the int
// encrypted in memory; this one holds the plain value, in a serialized field so that JsonUtility
// reads and writes it. It converts to and from int both ways.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt : IEquatable<ObscuredInt>, IComparable<ObscuredInt>, IFormattable
	{
		[SerializeField]
		private int value;

		private ObscuredInt(int value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt obscured)
		{
			return obscured.value;
		}

		public static ObscuredInt operator ++(ObscuredInt input)
		{
			return new ObscuredInt(input.value + 1);
		}

		public static ObscuredInt operator --(ObscuredInt input)
		{
			return new ObscuredInt(input.value - 1);
		}

		public static bool operator ==(ObscuredInt a, ObscuredInt b)
		{
			return a.value == b.value;
		}

		public static bool operator !=(ObscuredInt a, ObscuredInt b)
		{
			return a.value != b.value;
		}

		public bool Equals(ObscuredInt other)
		{
			return value.Equals(other.value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredInt && Equals((ObscuredInt)obj);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public int CompareTo(ObscuredInt other)
		{
			return value.CompareTo(other.value);
		}

		public override string ToString()
		{
			return value.ToString();
		}

		public string ToString(string format)
		{
			return value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return value.ToString(format, provider);
		}
	}
}
