// Stand-in for ObscuredString of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit keeps the
// string encrypted in memory; this one holds the plain text, in a serialized field so that JsonUtility
// reads and writes it. Like the toolkit's, it is a class: a null string converts to a null
// ObscuredString and back.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public sealed class ObscuredString : IEquatable<ObscuredString>
	{
		[SerializeField]
		private string value;

		// Unity (and the engine stand-in) makes serialized objects through a parameterless constructor.
		private ObscuredString()
		{
		}

		private ObscuredString(string value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredString(string value)
		{
			return value == null ? null : new ObscuredString(value);
		}

		public static implicit operator string(ObscuredString obscured)
		{
			return obscured == null ? null : obscured.value;
		}

		public static bool operator ==(ObscuredString a, ObscuredString b)
		{
			if (ReferenceEquals(a, b))
				return true;
			if ((object)a == null || (object)b == null)
				return false;
			return a.value == b.value;
		}

		public static bool operator !=(ObscuredString a, ObscuredString b)
		{
			return !(a == b);
		}

		public bool Equals(ObscuredString other)
		{
			return (object)other != null && value == other.value;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ObscuredString);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value;
		}
	}
}
