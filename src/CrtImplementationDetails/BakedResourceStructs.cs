/*
 * Declares fixed-size value types and two serializable exception classes. Each struct reserves a
 * set number of bytes: its StructLayout Size decides how large it is, and its one private integer
 * field is never exposed, so managed code cannot read or write the contents by name.
 * NativeCppClass marks each struct as a native C++ class. UnsafeValueType marks the structs whose
 * bytes the runtime treats as an unmanaged buffer that could be overrun. No type here calls
 * another, and nested structs add names without adding storage to the types that enclose them.
 */
namespace CrtImplementationDetails
{
    /// <summary>
    /// Inside this namespace the bare name Exception now resolves to this class rather than the
    /// framework type. That is why the base type and every parameter spell out
    /// global::System.Exception, and any other code in the namespace that means the framework type
    /// has to do the same.
    /// </summary>
    [global::System.Serializable]
    internal class Exception : global::System.Exception
    {
        /// <summary>
        /// This is the deserialization constructor, which the serialization infrastructure calls
        /// with the stored data. It hands both arguments unchanged to the base, which restores the
        /// message, inner exception and other base fields.
        /// </summary>
        protected Exception(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Wraps another failure and keeps it as InnerException, so the original exception and its
        /// stack trace stay reachable from the wrapper.
        /// </summary>
        public Exception(string message, global::System.Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// This message-only form leaves InnerException null.
        /// </summary>
        public Exception(string message) : base(message)
        {
        }
    }
    /// <summary>
    /// This exception carries no message, field or property of its own. Its Message is the default
    /// text that System.Exception supplies, so catching code can only tell it apart by its type.
    /// </summary>
    [global::System.Serializable]
    internal class OpenMPWithMultipleAppdomainsException : global::System.Exception
    {
        /// <summary>
        /// Serializable alone is not enough for a type derived from System.Exception.
        /// Deserialization looks for this constructor and fails without it, so it must stay even
        /// though nothing here calls it directly.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// This parameterless constructor is the only public way to create the exception; no
        /// overload takes a message or an inner exception.
        /// </summary>
        public OpenMPWithMultipleAppdomainsException() : base()
        {
        }
    }
}
namespace std
{
    /// <summary>
    /// Size 8 exactly matches the single Int64, so the field fills the whole struct and no byte is
    /// left without a field.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct _Container_base12
    {
        /// <summary>
        /// This field gives the struct a body and 8-byte alignment; the Size argument, not the
        /// field, sets the struct's length.
        /// </summary>
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// Size 16 with one 8-byte field: bytes 8 through 15 are reserved by the attribute but have no
    /// managed field over them.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct _Container_proxy
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// This struct has the same 16-byte shape as _Container_proxy, but the two are distinct types
    /// and neither converts to the other.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct _Iterator_base12
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// This is the only struct in this namespace sized 4, and its Int32 fills it exactly. Widening
    /// the field to Int64 would make the struct 8 bytes, because Size cannot shrink a struct below
    /// the space its fields need.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct _Lockit
    {
        private global::System.Int32 m_raw;
    }
    /// <summary>
    /// 16 bytes in total, 8 of them covered by the Int64 field.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct _Ref_count_base
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// Every struct from here to the end of this namespace, except exception_ptr, uses Size 24 with
    /// one Int64. Each therefore takes 24 bytes, of which 16 sit after the field with no name.
    /// Equal sizes do not make them interchangeable, since each is its own type.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct bad_alloc
    {
        /// <summary>
        /// Bytes 0 to 7 belong to this field; bytes 8 to 23 exist only through the Size argument.
        /// </summary>
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct bad_array_new_length
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct bad_exception
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct bad_function_call
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct bad_weak_ptr
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// Same 24-byte layout as the structs above, kept as a separate type.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct domain_error
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// Inside namespace std this name is the struct, not the framework System.Exception; the two
    /// differ only in letter case.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct exception
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// This is the one 16-byte struct among the 24-byte ones in this namespace, so a copy of it
    /// moves 8 fewer bytes than a copy of its neighbours.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct exception_ptr
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct invalid_argument
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct length_error
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct logic_error
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// 24 bytes, like the other error-named structs in this namespace.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct out_of_range
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct overflow_error
    {
        private global::System.Int64 m_raw;
    }
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct range_error
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// One Int64 in a 24-byte block, as for its neighbours.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct runtime_error
    {
        private global::System.Int64 m_raw;
    }
    /// <summary>
    /// This is the last struct in namespace std and has the same 24-byte shape as the error-named
    /// structs before it.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct underflow_error
    {
        private global::System.Int64 m_raw;
    }
}
namespace BELROREL.Log
{
    /// <summary>
    /// Size 64 with a single Int64 leaves 56 bytes after the field with no managed name.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    internal struct CSystemLog
    {
        private global::System.Int64 m_raw;
    }
}
/// <summary>
/// The 24-byte size comes only from this attribute. VariantUnion and AlternateUnion below are
/// nested type declarations, not fields, so they add nothing to this struct's size or layout.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct tagVARIANT
{
    private global::System.Int64 m_raw;
    /// <summary>
    /// Explicit layout puts every field at the offset its FieldOffset gives, so any field added
    /// here would overlap like a union member. With one field at offset 0, the struct is 24 bytes
    /// with the Int64 at the start.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    [global::System.Runtime.CompilerServices.UnsafeValueType]
    internal struct VariantUnion
    {
        /// <summary>
        /// C# rejects an instance field in an explicit-layout struct that lacks FieldOffset, so any
        /// new field here needs its own offset.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
        /// <summary>
        /// This struct matches the 24 bytes of its enclosing union but is laid out sequentially, so
        /// fields added here would follow one another instead of overlapping.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [global::System.Runtime.CompilerServices.NativeCppClass]
        internal struct VariantData
        {
            private global::System.Int64 m_raw;
            /// <summary>
            /// This 16-byte union nests inside the 24-byte VariantData as a type name only; it does
            /// not occupy any part of VariantData.
            /// </summary>
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [global::System.Runtime.CompilerServices.NativeCppClass]
            internal struct ValueUnion
            {
                /// <summary>
                /// With only this field at offset 0, the 16-byte union has 8 bytes after it with no
                /// field.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
                /// <summary>
                /// The 16-byte size equals that of the enclosing ValueUnion.
                /// </summary>
                [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
                [global::System.Runtime.CompilerServices.NativeCppClass]
                internal struct RecordData
                {
                    private global::System.Int64 m_raw;
                }
            }
        }
    }
    /// <summary>
    /// This tree repeats the sizes of VariantUnion level by level: 24, 24, 16 and 16 bytes. Its
    /// types are still distinct from VariantUnion's, so an AlternateData value cannot be used where
    /// a VariantData is expected.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    [global::System.Runtime.CompilerServices.UnsafeValueType]
    internal struct AlternateUnion
    {
        /// <summary>
        /// The offset is 0, as in VariantUnion, so both unions start with an Int64.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [global::System.Runtime.CompilerServices.NativeCppClass]
        internal struct AlternateData
        {
            /// <summary>
            /// 24 bytes in sequence, the same size as VariantData.
            /// </summary>
            private global::System.Int64 m_raw;
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [global::System.Runtime.CompilerServices.NativeCppClass]
            internal struct AlternateValueUnion
            {
                /// <summary>
                /// This offset-0 field mirrors ValueUnion's.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
                [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
                [global::System.Runtime.CompilerServices.NativeCppClass]
                internal struct AlternateRecordData
                {
                    /// <summary>
                    /// 16 bytes, matching RecordData.
                    /// </summary>
                    private global::System.Int64 m_raw;
                }
            }
        }
    }
}
/// <summary>
/// Size 12 with an Int32 field: the field covers bytes 0 to 3 and bytes 4 to 11 have no name. The
/// Int32 keeps alignment at 4, and 12 is a multiple of 4.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct DStringData
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// The layout is identical to DStringData, 12 bytes with an Int32, but it is a separate type.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct WStringData
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// 32 bytes with one Int64, leaving 24 bytes after the field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct RTTIClass
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Size 8 matches the Int64 exactly.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct DelegateArgs
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 24 bytes, 16 of them after the field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _SECURITY_ATTRIBUTES
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// This 272-byte struct is one of four that share this size: DEvent, DMutex, DSemaphore and
/// DSyncObject. Each is also marked UnsafeValueType.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 272)]
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.CompilerServices.UnsafeValueType]
internal struct DEvent
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// At 312 bytes this is the largest struct declared here, and only 8 of those bytes have a field
/// over them.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 312)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct DCriticalSection
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 128 bytes, with the runtime's buffer-overrun treatment requested through UnsafeValueType.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 128)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct DMultiLock
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Same 272-byte, UnsafeValueType shape as DEvent, kept as its own type.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 272)]
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.CompilerServices.UnsafeValueType]
internal struct DMutex
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 272 bytes, like DEvent and DMutex.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 272)]
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.CompilerServices.UnsafeValueType]
internal struct DSemaphore
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Unlike the 272-byte synchronization structs around it, this 24-byte struct carries no
/// UnsafeValueType attribute.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct DSingleLock
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Fourth of the 272-byte UnsafeValueType structs.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 272)]
[global::System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.CompilerServices.UnsafeValueType]
internal struct DSyncObject
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 32 bytes with one Int64.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_2String
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_2WString
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Sizes in this group do not grow by a fixed step per count: 5Int is 32 bytes, 4Int and 3Int are
/// both 24, and 2Int is 16.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_5Int
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_4Int
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_3Int
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_2Int
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 72 bytes, with the Int64 covering only the first 8.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_Connect
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 16 bytes, half of EventArgs_DataSetEx's 32.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DataSet
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 56 bytes, far larger than the 24 of EventArgs_DWString.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_2DWString
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DataSetEx
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DWString
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 16 bytes with one Int64, like several other EventArgs structs here.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DateTime
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DicomFile
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 40 bytes, compared with 16 for EventArgs_DicomFile.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DicomFileEx
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DicomFileHolder
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 48 bytes, the largest of the DicomFile-named event structs.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_DicomFile_ImportExport
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_Double
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 24 bytes with 16 after the field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_FileName
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_Pointer
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_String
{
    private global::System.Int64 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_WString
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Size 8 is exactly filled by the Int64.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct XDWObject
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 80 bytes, the largest struct here without UnsafeValueType.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct BUSDelegate
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 72 bytes and marked UnsafeValueType, which EventArgs_2String at 32 bytes is not.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EventArgs_8String
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 16 bytes with one Int64.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct __type_info_node
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 48 bytes, of which 40 have no field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _iobuf
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 64 bytes in total. The nested EHParameters is a type declaration, not a field, so it takes none
/// of these bytes.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct EHExceptionRecord
{
    private global::System.Int64 m_raw;

    /// <summary>
    /// CLSCompliant(false) only flags this type for other CLS languages. Being public inside an
    /// internal struct, it can still be reached only from within this assembly.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    public struct EHParameters
    {
        private global::System.Int64 m_raw;
    }
}
/// <summary>
/// Size 8 with an Int32: the field takes bytes 0 to 3 and the remaining 4 bytes have no name.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _ldiv_t
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// 16 bytes with an Int64, twice the size of _ldiv_t, and marked UnsafeValueType.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _lldiv_t
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 28 bytes is a multiple of 4 but not of 8, which the Int32 field's 4-byte alignment allows.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__ThrowInfo
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// 16 bytes with one Int64.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct localeinfo_struct
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 48 bytes with one Int64.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct tagMSG
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// This is an explicit-layout 16-byte union whose only field sits at offset 0, so bytes 8 to 15
/// have no field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _Dconst
{
    [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
}
/// <summary>
/// At 40 bytes, this is a different type from DCriticalSection at 312; neither stands in for the
/// other.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 64 bytes, 8 fewer than _TP_CALLBACK_ENVIRON_V3.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V1
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// 72 bytes with one Int64.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V3
{
    private global::System.Int64 m_raw;
}
/// <summary>
/// Size 4 with an Int32 fills the struct exactly. HDC__, HINSTANCE__ and HWND__ share this shape
/// but are distinct types, so a value of one cannot be assigned to another.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct HDC__
{
    private global::System.Int32 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct HINSTANCE__
{
    private global::System.Int32 m_raw;
}
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct HWND__
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// This explicit 16-byte union has its only field at offset 0, leaving 8 bytes without a field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct __m128
{
    [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
}
/// <summary>
/// Size 8 with the Int64 at offset 0, so the field covers the whole struct.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct __m64
{
    [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
}
/// <summary>
/// 56 bytes with an Int32, so 52 bytes have no field and the alignment stays at 4.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct tagTEXTMETRICA
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// 16 bytes with an Int32, leaving 12 bytes after the field.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[global::System.Runtime.CompilerServices.UnsafeValueType]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct tagRECT
{
    private global::System.Int32 m_raw;
}
/// <summary>
/// This has the same outer shape as tagVARIANT: 24 bytes, whose size comes only from this
/// attribute. Its nested unions add no storage. Under PropVariantData, ValueUnion has no nested
/// record struct, unlike tagVARIANT's.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct tagPROPVARIANT
{
    private global::System.Int64 m_raw;
    /// <summary>
    /// Explicit 24-byte union, the counterpart of tagVARIANT.VariantUnion.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    [global::System.Runtime.CompilerServices.UnsafeValueType]
    internal struct PropVariantUnion
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [global::System.Runtime.CompilerServices.NativeCppClass]
        internal struct PropVariantData
        {
            private global::System.Int64 m_raw;
            /// <summary>
            /// This ValueUnion shares its simple name with the one under tagVARIANT, so code
            /// outside either type has to qualify which one it means.
            /// </summary>
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [global::System.Runtime.CompilerServices.NativeCppClass]
            internal struct ValueUnion
            {
                [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
            }
        }
    }
    /// <summary>
    /// The name AlternateUnion also appears in tagVARIANT. Each is reached only through its outer
    /// type, as tagVARIANT.AlternateUnion or tagPROPVARIANT.AlternateUnion.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [global::System.Runtime.CompilerServices.NativeCppClass]
    [global::System.Runtime.CompilerServices.UnsafeValueType]
    internal struct AlternateUnion
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [global::System.Runtime.CompilerServices.NativeCppClass]
        internal struct AlternateData
        {
            private global::System.Int64 m_raw;
            /// <summary>
            /// 16-byte explicit union, the counterpart of ValueUnion above.
            /// </summary>
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [global::System.Runtime.CompilerServices.NativeCppClass]
            internal struct AlternateValueUnion
            {
                /// <summary>
                /// Only field of the 16-byte union, at offset 0.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffset(0)] private global::System.Int64 m_raw;
            }
        }
    }
}
