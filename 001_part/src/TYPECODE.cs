/// <summary>A CGridListControl column's type, with the values of System.TypeCode.</summary>
internal enum TYPECODE
{
    Empty,
    Object,
    DBNull,
    Boolean,
    Char,
    SByte,
    Byte,
    Int16,
    UInt16,
    Int32,
    UInt32,
    Int64,
    UInt64,
    Single,
    Double,
    Decimal,
    DateTime,
    String = 18
}
