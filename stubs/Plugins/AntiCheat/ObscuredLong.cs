// Stand-in for ObscuredLong of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit keeps the long
// encrypted in memory; this one holds the plain value, in a serialized field so that JsonUtility
// reads and writes it. It converts to and from long both ways.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredLong : IEquatable<ObscuredLong>
	{
		[SerializeField]
		private long value;

		private ObscuredLong(long value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredLong(long value)
		{
			return new ObscuredLong(value);
		}

		public static implicit operator long(ObscuredLong obscured)
		{
			return obscured.value;
		}

		public static bool operator ==(ObscuredLong a, ObscuredLong b)
		{
			return a.value == b.value;
		}

		public static bool operator !=(ObscuredLong a, ObscuredLong b)
		{
			return a.value != b.value;
		}

		public bool Equals(ObscuredLong other)
		{
			return value.Equals(other.value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredLong && Equals((ObscuredLong)obj);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
