/*
 * Exercises the module's red-black tree, list and vector helpers by building their native layouts
 * by hand with raw pointer writes. It checks that construction links a head node to itself and
 * that erase, destroy and tidy calls give back every block they allocated. Each test reads the
 * live-block count first and compares against it at the end, so any node, string buffer or element
 * left behind shows up as a difference. The offsets written here (links at 0, 4 and 8, flags at 12
 * and 13, key at 16, value at 40) match the four-byte-pointer layouts the module's methods read.
 */
using Xunit;

public unsafe class ContainerTests {
    /// <summary>
    /// Longer than fifteen characters, so every string built from it takes its own heap block,
    /// which the block counts below depend on.
    /// </summary>
    private const string Long = "a key or a value long enough for the heap";

    /// <summary>
    /// A tree node as an insert leaves it: its links, red, not the head.
    /// </summary>
    private static byte* Node(int size, void* head, void* parent) {
        // Allocated through the module's own new, so the module's erase and destroy calls can free
        // it and the live-block count sees it.
        byte* node = (byte*)Module1.@new((uint)size);
        *(void**)node = head;
        *(void**)(node + 4) = parent;
        *(void**)(node + 8) = head;
        // Zero in bytes 12 and 13 marks an ordinary red node, where a freshly made head carries 1
        // in both, as asserted below.
        node[12] = 0;
        node[13] = 0;
        return node;
    }

    /// <summary>
    /// Hangs left and right under root, then fills the head as an insert would: its slot at 4
    /// points to the root, and its slots 0 and 8 to the leftmost and rightmost nodes.
    /// </summary>
    private static void Link(byte* root, byte* left, byte* right, byte* head) {
        *(byte**)root = left;
        *(byte**)(root + 8) = right;
        *(byte**)(head + 4) = root;
        *(byte**)head = left;
        *(byte**)(head + 8) = right;
    }

    [Fact]
    public void TreesAreMadeWithASelfLinkedHeadAndErasedWithTheirValues() {
        int live = Native.StandInLiveBlocks();
        std.string_map tree;
        // With both extra arguments null, TreeCtor allocates a single head node whose three links
        // all point back to itself.
        Module1.TreeCtor(&tree, null, null);
        byte* head = *(byte**)&tree;
        Assert.True(*(byte**)head == head && *(byte**)(head + 4) == head && *(byte**)(head + 8) == head);
        Assert.Equal(1, head[12]);
        Assert.Equal(1, head[13]);
        std.string_map_iterator begin;
        Module1.GetBegin(&tree, &begin);
        // In an empty tree, begin is the head itself, so begin equals end.
        Assert.Equal((int)head, *(int*)&begin);
        // In an empty tree the head's parent link is the head, and the count check below shows
        // that this erase left the head in place.
        Module1.TreeErase(&tree, (std.string_map_node*)*(byte**)(head + 4));

        byte* root = Node(sizeof(std.string_map_node), head, head);
        byte* left = Node(sizeof(std.string_map_node), head, root);
        byte* right = Node(sizeof(std.string_map_node), head, root);
        Link(root, left, right, head);
        foreach (var node in new[] { (nint)root, (nint)left, (nint)right }) {
            Native.NewString((std.basic_string*)(node + 16), Long + node);
            Native.NewString((std.basic_string*)(node + 40), Long);
        }
        // 1 for the head, 3 for the nodes, and 6 for two heap strings per node: a key and a value
        // each, all longer than fifteen characters.
        Assert.Equal(live + 1 + 3 + 6, Native.StandInLiveBlocks());
        // TreeErase frees the whole subtree under root, keys and values with it, but not the head;
        // DeleteHead frees that next.
        Module1.TreeErase(&tree, (std.string_map_node*)root);
        Module1.DeleteHead((std.bi*)&tree);
        Assert.Equal(live, Native.StandInLiveBlocks());

        std.var_map vars;
        Module1.TreeCtor(&vars, null, null);
        head = *(byte**)&vars;
        Assert.True(*(byte**)(head + 4) == head && head[13] == 1);
        // In a var_map the value at 40 is a pointer to an eight-byte block, and the count
        // returning to live shows erase frees that block too.
        root = Node(sizeof(std.var_map_node), head, head);
        left = Node(sizeof(std.var_map_node), head, root);
        // Passing head as the right child gives the root only a left child, so the head's
        // rightmost link points at the head itself.
        Link(root, left, head, head);
        foreach (var node in new[] { (nint)root, (nint)left }) {
            Native.NewString((std.basic_string*)(node + 16), Long);
            *(void**)(node + 40) = Module1.@new(8u);
        }
        // A detached node whose value pointer is null; the final count shows TreeDestroyNode still
        // frees its key and the node.
        byte* single = Node(sizeof(std.var_map_node), head, head);
        Native.NewString((std.basic_string*)(single + 16), Long);
        *(void**)(single + 40) = null;
        Module1.TreeDestroyNode(&vars, (std.var_map_node*)single);
        Module1.TreeErase(&vars, (std.var_map_node*)root);
        Module1.DeleteHead((std.gf*)&vars);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }

    [Fact]
    public void ListsAreMadeWithASelfLinkedHeadAndTornDownNodeByNode() {
        int live = Native.StandInLiveBlocks();
        std.string_list list;
        // ListCtor allocates a head linked to itself both ways and sets the element count at
        // offset 4 to zero.
        Module1.ListCtor(&list, null);
        byte* head = *(byte**)&list;
        Assert.True(*(byte**)head == head && *(byte**)(head + 4) == head);
        Assert.Equal(0, *(int*)((nint)(&list) + 4));

        // NewListNode takes the next node, then the previous node, and writes them into the new
        // node's slots 0 and 4; the head links and the count are patched by hand below.
        byte* first = (byte*)Module1.NewListNode((std.fy*)&list, (int)head, (int)head);
        byte* second = (byte*)Module1.NewListNode((std.fy*)&list, (int)head, (int)first);
        Assert.True(*(byte**)first == head && *(byte**)(second + 4) == first);
        *(byte**)head = first;
        *(byte**)first = second;
        *(byte**)(head + 4) = second;
        *(int*)((nint)(&list) + 4) = 2;
        Native.NewString((std.basic_string*)(first + 8), Long);
        Native.NewString((std.basic_string*)(second + 8), "short");
        // The head, the two nodes, and one heap block for the long string; "short" fits inline.
        Assert.Equal(live + 4, Native.StandInLiveBlocks());

        // Next is read before DestroyStringNode frees the node, so the walk never reads a freed
        // node.
        for (byte* node = *(byte**)head; node != head;) {
            byte* next = *(byte**)node;
            Module1.DestroyStringNode(&list, (std.string_list_node*)node);
            node = next;
        }
        Module1.DeleteHead(&list);

        // Other list types use the same constructor; only their self-linked heads are checked
        // before they are freed.
        std.fl other;
        std.fn third;
        Module1.ListCtor(&other, null);
        Module1.ListCtor(&third, null);
        head = *(byte**)&third;
        Assert.True(*(byte**)head == head && *(byte**)(head + 4) == head);
        Module1.DeleteHead(&other);
        Module1.DeleteHead(&third);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }

    [Fact]
    public void VectorsCountAndFreeTheirElementsOnce() {
        int live = Native.StandInLiveBlocks();
        std.var_vector vars;
        // A 16-byte block holds four pointer slots: first at storage, last at storage + 3 and
        // capacity end at storage + 4, so the size is 3 with room for one more.
        void** storage = (void**)Module1.@new(16u);
        for (int index = 0; index < 3; index++) {
            storage[index] = Module1.@new(8u);
        }
        *(void***)&vars = storage;
        *(void***)((nint)(&vars) + 4) = storage + 3;
        *(void***)((nint)(&vars) + 8) = storage + 4;
        Assert.Equal(3u, Module1.VectorSize(&vars));
        Module1.VarVectorTidy(&vars);
        Assert.True(*(int*)&vars == 0 && *(int*)((nint)(&vars) + 4) == 0 && *(int*)((nint)(&vars) + 8) == 0);
        Assert.Equal(0u, Module1.VectorSize(&vars));
        Module1.VarVectorTidy(&vars);

        std.string_vector strings;
        // 48 bytes hold two 24-byte strings, so both last and capacity end point at texts + 2.
        std.basic_string* texts = (std.basic_string*)Module1.@new(48u);
        Native.NewString(texts, Long);
        Native.NewString(texts + 1, "short");
        *(std.basic_string**)&strings = texts;
        *(std.basic_string**)((nint)(&strings) + 4) = texts + 2;
        *(std.basic_string**)((nint)(&strings) + 8) = texts + 2;
        // Tidy destroys both strings, frees the storage and zeroes the pointers; the destroy after
        // it then finds nothing left to free.
        Module1.StringVectorTidy(&strings);
        Assert.True(*(int*)&strings == 0 && *(int*)((nint)(&strings) + 8) == 0);
        Module1.StringVectorDestroy(&strings);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }
}
