/*
 * Checks DataBuilder against hand-written bytes in a protobuf-style format. Each field starts with
 * a tag equal to the field number times eight plus the wire type, followed by a varint or by a
 * length and payload. The tests cover exact saved bytes, loading of written input, leaving out
 * defaults and null entries, appending into an existing Root, and refusal of a Level subclass.
 */
using System;
using System.IO;
using Data;
using Xunit;

public class DataBuilderTests
{
    class SpecialLevel : Level { }

    /// <summary>
    /// ToArray returns every byte written whatever the stream position, so no rewind is needed.
    /// </summary>
    static byte[] Save(object value)
    {
        var stream = new MemoryStream();
        new DataBuilder().Serialize(stream, value);
        return stream.ToArray();
    }

    /// <summary>
    /// With into null a fresh Root is built; given a Root, loaded data is added to it.
    /// </summary>
    static Root Load(byte[] bytes, Root into = null)
    {
        return (Root)new DataBuilder().Deserialize(new MemoryStream(bytes), into, typeof(Root));
    }

    [Fact]
    public void SaveWritesEachFieldUnderItsNumberAndWireType()
    {
        var level = new Level
        {
            num = 3,
            isSpinner = true,
            bubbles = new[] { new Bubble { x = 1, y = 2, c = 3, t = 4 } },
            boardCondition = new BoardCondition { color = new[] { 5, 6 }, moveCount = 20 },
            key = "L3"
        };

        // Tag 0x22 is field 4 with wire type 2, followed by 8 bytes of Bubble. Key's tag 0xA2 0x06
        // is the varint 34 + 6*128 = 802, which is field 100. The zero rubberDuckCount and the
        // null arrays are absent, and color is written as repeated 0x08 tags.
        Assert.Equal(new byte[]
        {
            0x08, 3, 0x10, 1,
            0x22, 8, 0x08, 1, 0x10, 2, 0x18, 3, 0x20, 4,
            0x3A, 6, 0x08, 5, 0x08, 6, 0x20, 20,
            0xA2, 0x06, 2, (byte)'L', (byte)'3'
        }, Save(level));
    }

    [Fact]
    public void LoadReadsHandWrittenBytesIntoTheObjects()
    {
        // The package length 23 covers name, levelCount and the 15-byte level. Tag 0x4A is field
        // 9, which Level lacks, so it must be skipped. color arrives packed and startColor as
        // repeated tags, and both must load.
        var root = Load(new byte[]
        {
            0x0A, 4, 0xA2, 0x06, 1, (byte)'u',
            0x12, 23, 0x0A, 1, (byte)'p', 0x10, 1,
                0x92, 0x03, 15, 0x08, 7, 0x4A, 1, (byte)'x',
                    0x3A, 8, 0x0A, 2, 1, 2, 0x10, 3, 0x10, 4
        });

        Assert.Equal("u", root.userdata.key);
        var package = Assert.Single(root.packages);
        Assert.Equal("p", package.name);
        Assert.Equal(1, package.levelCount);
        var level = Assert.Single(package.levels);
        Assert.Equal(7, level.num);
        Assert.Equal(new[] { 1, 2 }, level.boardCondition.color);
        Assert.Equal(new[] { 3, 4 }, level.boardCondition.startColor);
        Assert.Null(level.boardCondition.starScore);
    }

    [Fact]
    public void DefaultsWriteNothingAndEmptyInputLoadsAnEmptyRoot()
    {
        // An empty array writes nothing, just like null and zero.
        Assert.Empty(Save(new Level { bubbles = new Bubble[0], boardCondition = null, key = null }));

        var root = Load(new byte[0]);
        Assert.NotNull(root);
        Assert.Null(root.userdata);
        Assert.Null(root.packages);
    }

    [Fact]
    public void NullArrayEntriesAreLeftOut()
    {
        var package = new Package { levels = new[] { null, new Level { num = 1 } } };

        // Only the second level is written, as field 50 with a 2-byte body.
        Assert.Equal(new byte[] { 0x92, 0x03, 2, 0x08, 1 }, Save(package));
    }

    [Fact]
    public void LoadingIntoARootAppendsToItsArrays()
    {
        var first = new Package { name = "first" };
        // The loaded package lands after the existing one, which keeps its identity.
        var root = Load(new byte[] { 0x12, 3, 0x0A, 1, (byte)'p' }, new Root { packages = new[] { first } });

        Assert.Equal(2, root.packages.Length);
        Assert.Same(first, root.packages[0]);
        Assert.Equal("p", root.packages[1].name);
    }

    [Fact]
    public void SubclassInsideAPackageIsRefused()
    {
        var root = new Root { packages = new[] { new Package { levels = new Level[] { new SpecialLevel() } } } };

        Assert.Throws<InvalidOperationException>(() => Save(root));
    }
}
