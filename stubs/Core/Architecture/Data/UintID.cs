// Working replacement for the framework's 32-bit element id (ElleLia.Core).
using System;

namespace ElleLia.Core.Architecture.Data
{
    [Serializable]
    public readonly struct UintID : IEquatable<UintID>
    {
        private readonly uint _value;
        public UintID(uint p_value) => _value = p_value;
        public uint Value => _value;
        public static implicit operator UintID(uint p_value) => new UintID(p_value);
        public static bool operator ==(UintID p_left, UintID p_right) => p_left._value == p_right._value;
        public static bool operator !=(UintID p_left, UintID p_right) => p_left._value != p_right._value;
        public bool Equals(UintID p_other) => _value == p_other._value;
        public override bool Equals(object p_other) => p_other is UintID l_id && Equals(l_id);
        public override int GetHashCode() => _value.GetHashCode();
        public override string ToString() => _value.ToString();
    }
}
