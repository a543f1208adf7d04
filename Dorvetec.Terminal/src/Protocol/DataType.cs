/*
 * Byte tags for protocol values. Because each member counts up from the one before it, scalar
 * kinds run 0x40 to 0x4B and container kinds run 0x20 to 0x22.
 */
namespace Dorvetec.Terminal.Protocol
{
    using System;

    internal enum DataType : byte
    {
        Void = 0x40,

        // structs
        Int32,
        Int64,
        Float,
        Double,
        String,
        DateTime,
        Exception,
        Boolean,
        Byte,
        Enum,
        Decimal,

        // structures
        Array = 0x20,
        Dictionary,
        Structure,
    }
}
