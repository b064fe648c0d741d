// Types of the module that its code only points at: each holds no fields of its own, the code
// reads them by offset. A Size is given where the module allocates or lays one out by value.
namespace std {
    internal struct ag { }
    internal struct aj { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] internal struct am { }
    internal struct an { }
    internal struct ao { }
    internal struct ap { }
    internal struct ar { }
    internal struct aw { }
    internal struct ay { }
    internal struct az { }
    internal struct bb { }
    internal struct bc { }
    internal struct bd { }
    internal struct be { }
    internal struct bf { }
    internal struct bh { }
    internal struct bi { }
    internal struct bk { }
    internal struct bl { }
    internal struct bm { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] internal struct bn { }
    internal struct bo { }
    internal struct bq { }
    internal struct br { }
    internal struct bs { }
    internal struct dp { }
    internal struct dr { internal enum _Initfl { _Newfl, _Openfl, _Closefl } }
    internal struct ej { }
    internal struct ek { }
    internal struct el { }
    internal struct em { }
    internal struct en { }
    internal struct et { }
    internal struct ey { }
    internal struct fc { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct fd { }
    internal struct fi { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct fj { }
    internal struct fk { }
    internal struct fl { }
    internal struct fm { }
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
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] internal struct gb { }
    internal struct gc { }
    internal struct gd { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)] internal struct ge { }
    internal struct gf { }
    internal struct gh { }
    internal struct gi { }
    internal struct gj { }
    internal struct gk { }
    internal struct gl { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct gm { }
    internal struct gn { }
    internal struct go { }
    internal struct gs { }
    internal struct hi { }
    internal struct _Container_base0 { }
    internal struct _Fac_tidy_reg_t { }
    internal struct bad_cast { }
    internal struct codecvt_base { }
    internal struct exception { }
    internal struct ios_base { }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] internal struct _Fac_node { }
    internal struct locale { internal struct id { } internal struct facet { } internal struct _Locimp { } }
}

namespace Poco {
    internal struct Any { }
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
    internal struct at { }
    internal struct au { }
    internal struct av { }
    internal struct dq { }
    internal struct ex { }
    internal struct fg { }
    namespace Dynamic {
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct Var { }
        internal struct VarHolder { }
    }
    namespace JSON { internal struct Array { } internal struct Object { } internal struct ParseHandler { } internal struct Parser { } }
    namespace XML { internal struct DOMParser { } internal struct Document { } internal struct Element { } internal struct NamePool { } internal struct NodeList { } }
    namespace Net {
        internal struct AcceptCertificateHandler { }
        internal struct HTTPClientSession { }
        internal struct HTTPMessage { }
        internal struct HTTPRequest { }
        internal struct HTTPResponse { }
        internal struct HTTPSClientSession { }
        internal struct NameValueCollection { }
        internal struct SSLManager { }
        internal struct Context { internal enum Usage { } internal enum VerificationMode { } }
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct gcroot { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] internal struct _iobuf { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] internal struct CSPHTTPClientResponse { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)] internal struct SSCMIPIssue { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct SSCMIPConnectionDetails { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)] internal struct SSCMIPFailedIssueAttachment { }
internal struct type_info { }
internal struct __type_info_node { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }
internal struct _GUID { }
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
