// The module's containers. Tree node: left 0, parent 4, right 8, colour byte 12, is-head byte 13,
// value at 16. List: head node at 0, count at 4; list node: next 0, previous 4, value at 8.
internal partial class Module1 {
    internal static unsafe int NewHeadNode(std.bo* self) {
        return NewHeadNode((uint)sizeof(std.string_map_node));
    }

    internal static unsafe int NewHeadNode(std.gs* self) {
        return NewHeadNode((uint)sizeof(std.var_map_node));
    }

    /// <summary>
    /// A tree's head node links to itself three ways, is black (1) and is marked as the head.
    /// </summary>
    internal static unsafe int NewHeadNode(uint size) {
        void* node = @new(size);
        *(void**)node = node;
        *(void**)((nint)node + 4) = node;
        *(void**)((nint)node + 8) = node;
        *(sbyte*)((nint)node + 12) = 1;
        *(sbyte*)((nint)node + 13) = 1;
        return (int)node;
    }

    /// <summary>
    /// Tears down a stored string pair: the key at 0, the value at 24.
    /// </summary>
    internal static unsafe void DestroyStringPair(std.string_map_pair* self, uint flags) {
        StringTidy((std.basic_string*)self, true, 0u);
        StringTidy((std.basic_string*)((nint)self + 24), true, 0u);
    }

    /// <summary>
    /// Tears down a stored string and Var pair: the key at 0, the Var at 24.
    /// </summary>
    internal static unsafe void DestroyStringVarPair(std.var_map_pair* self) {
        StringTidy((std.basic_string*)self, true, 0u);
        VarDestroy((Poco.Dynamic.Var*)((nint)self + 24));
    }

    internal static unsafe int NewListNode(std.fy* self, int _Next, int _Prev) {
        return NewListNode((uint)sizeof(std.string_list_node), _Next, _Prev);
    }

    internal static unsafe int NewListNode(std.ft* self, int _Next, int _Prev) {
        return NewListNode((uint)sizeof(std.fv), _Next, _Prev);
    }

    internal static unsafe int NewListNode(std.gi* self, int _Next, int _Prev) {
        return NewListNode((uint)sizeof(std.gm), _Next, _Prev);
    }

    /// <summary>
    /// A list node linked to the given next and previous nodes, or to itself where 0 is given.
    /// </summary>
    internal static unsafe int NewListNode(uint size, int _Next, int _Prev) {
        void* node = @new(size);
        *(int*)node = _Next != 0 ? _Next : (int)node;
        *(int*)((nint)node + 4) = _Prev != 0 ? _Prev : (int)node;
        return (int)node;
    }
}
