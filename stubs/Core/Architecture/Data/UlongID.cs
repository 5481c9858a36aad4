// Working replacement for the framework's 64-bit reference id (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public readonly struct UlongID
    {
        private readonly ulong _value;
        public UlongID(ulong p_value) => _value = p_value;
        public UintID GetUintID() => new UintID((uint)(_value & 0xFFFFFFFFUL));
    }
}
