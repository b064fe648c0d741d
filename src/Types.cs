// Types of the module that its code only points at: each holds no fields of its own, the code
// reads them by offset. A Size is given where the module allocates or lays one out by value.
namespace std {
    internal struct ag { }
    internal struct string_iterator { }
    /// <summary>
    /// 24 bytes: inline chars at 0 (up to 15 and a NUL), the size at 16 and the capacity at 20; a
    /// capacity of 16 or more puts the chars in a heap block whose pointer is at 0.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] internal struct basic_string { }
    internal struct basic_istream { }
    internal struct basic_ostream { }
    internal struct basic_ostringstream { }
    internal struct ar { }
    internal struct basic_stringstream { }
    internal struct codecvt { }
    internal struct basic_streambuf { }
    internal struct basic_ios { }
    internal struct sentry { }
    internal struct string_map { }
    internal struct string_map_iterator { }
    internal struct basic_stringbuf { }
    /// <summary>
    /// The key string at 0 and the value string at 24, 48 bytes in all.
    /// </summary>
    internal struct string_map_pair { }
    internal struct bi { }
    internal struct bk { }
    internal struct string_less { }
    internal struct string_map_allocator { }
    /// <summary>
    /// 64 = the 16 bytes before the value (links, colour and head bytes), then 48 bytes, the size
    /// of a pair of two 24-byte strings.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] internal struct string_map_node { }
    internal struct bo { }
    internal struct bq { }
    internal struct br { }
    internal struct bs { }
    internal struct basic_fstream { }
    /// <summary>
    /// FileBufInit is given _Closefl once the file buffer has closed a file it opened.
    /// </summary>
    internal struct basic_filebuf { internal enum _Initfl { _Newfl, _Openfl, _Closefl } }
    internal struct ej { }
    internal struct ek { }
    internal struct el { }
    internal struct em { }
    internal struct en { }
    internal struct basic_istringstream { }
    internal struct ey { }
    internal struct fc { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct var_vector { }
    internal struct fi { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct string_vector { }
    internal struct fk { }
    internal struct fl { }
    internal struct string_list { }
    internal struct fn { }
    internal struct fr { }
    internal struct fs { }
    internal struct ft { }
    internal struct fu { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct fv { }
    internal struct fw { }
    internal struct fx { }
    internal struct fy { }
    internal struct ga { }
    /// <summary>
    /// 32 leaves 24 bytes after the two links at 0 and 4 and the value at 8, the size of a
    /// basic_string.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] internal struct string_list_node { }
    internal struct var_map { }
    internal struct var_map_iterator { }
    /// <summary>
    /// 44 = the 16 bytes before the value, then a 24-byte key string and the 4-byte Var at 24 of
    /// the pair.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)] internal struct var_map_node { }
    internal struct gf { }
    internal struct gh { }
    internal struct gi { }
    /// <summary>
    /// The key string at 0 and a Var at 24, which DestroyStringVarPair tears down in that order.
    /// </summary>
    internal struct var_map_pair { }
    internal struct gk { }
    internal struct gl { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct gm { }
    internal struct gn { }
    internal struct go { }
    internal struct gs { }
    internal struct var_map_allocator { }
    internal struct _Container_base0 { }
    internal struct _Fac_tidy_reg_t { }
    internal struct bad_cast { }
    internal struct codecvt_base { }
    internal struct exception { }
    internal struct ios_base { }
    /// <summary>
    /// 8 bytes: the next node at 0 and the facet at 4; GetCodecvtFacet links each new node in at
    /// the head.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] internal struct _Fac_node { }
    /// <summary>
    /// A facet's reference count is the int at 4: GetCodecvtFacet raises it when it lists the
    /// facet, and FacetNodeDestroy lowers it and deletes the facet when it reaches 0.
    /// </summary>
    internal struct locale { internal struct id { } internal struct facet { } internal struct _Locimp { } }
}

namespace Poco {
    internal struct Any { }
    /// <summary>
    /// ReleaseReference hands over the word at 4 of a held object as this counter.
    /// </summary>
    internal struct AtomicCounter { }
    internal struct BadCastException { }
    internal struct Base64Encoder { }
    internal struct Base64EncoderIOS { }
    internal struct DateTime { }
    internal struct Exception { }
    internal struct InvalidAccessException { }
    internal struct LocalDateTime { }
    internal struct NotImplementedException { }
    internal struct NullPointerException { }
    internal struct RangeException { }
    internal struct ReferenceCounter { }
    internal struct Timestamp { }
    internal struct URI { }
    namespace Dynamic {
        /// <summary>
        /// 4 bytes, so a Var at 24 makes a 28-byte string and Var pair.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct Var { }
        internal struct VarHolder { }
    }
    namespace JSON { internal struct Array { } internal struct Handler { internal struct Ptr { } } internal struct Object { internal struct Ptr { } } internal struct ParseHandler { } internal struct Parser { } }
    namespace XML { internal struct DOMParser { } internal struct Document { } internal struct DocumentPtr { } internal struct Element { } internal struct NamePool { } internal struct NodeList { } }
    namespace Net {
        internal struct AcceptCertificateHandler { }
        internal struct HTTPClientSession { }
        internal struct HTTPMessage { }
        internal struct HTTPRequest { }
        internal struct HTTPResponse { }
        internal struct HTTPSClientSession { }
        internal struct NameValueCollection { }
        internal struct SSLManager { internal struct InvalidCertificateHandlerPtr { } internal struct PrivateKeyPassphraseHandlerPtr { } }
        internal struct Context { internal enum Usage { } internal enum VerificationMode { } internal struct Ptr { } }
    }
}

/// <summary>
/// One 4-byte handle word; LanguageSupport holds one, and GcHandleSet stores each stage's failure
/// message through it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct gcroot { }
/// <summary>
/// DestroyFileStreamBuffer reads a file buffer's pointer to one at 80 and closes it with fclose.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] internal struct _iobuf { }
/// <summary>
/// 32 bytes: a 24-byte string at 4 and the status int at 28, as the host fills them.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] internal struct CSPHTTPClientResponse { }
/// <summary>
/// 20 bytes: five string pointers at 0 to 16, as the host's Records fills them.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)] internal struct SSCMIPIssue { }
/// <summary>
/// One 4-byte string pointer.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct SSCMIPConnectionDetails { }
/// <summary>
/// Three string pointers, 12 bytes.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct SSCMIPFailedIssueAttachment { }
internal struct type_info { }
internal struct __type_info_node { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }
internal struct _GUID { }
/// <summary>
/// InitializeStages moves the state from __uninitialized through __initializing to __initialized;
/// finding __initializing there makes the load throw.
/// </summary>
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
