/*
 * Builds a Root holding one package of two levels and saves it with DataBuilder to the file named
 * by the first argument. It then loads the file into a new Root and prints the user key and each
 * level's bubble and move counts.
 */
using System;
using System.IO;
using Data;

var root = new Root
{
    userdata = new UserData { key = "player-1" },
    packages = new[]
    {
        new Package
        {
            name = "Beach",
            levelCount = 2,
            levels = new[]
            {
                new Level { num = 1, bubbles = new[] { new Bubble { x = 0, y = 0, c = 1 }, new Bubble { x = 1, y = 0, c = 2 } }, boardCondition = new BoardCondition { moveCount = 20 } },
                new Level { num = 2, bubbles = new[] { new Bubble { x = 0, y = 0, c = 3 } }, boardCondition = new BoardCondition { moveCount = 15 } }
            }
        }
    }
};

// The using block closes the file before it is reopened, because File.Create opens it without
// sharing.
using (var file = File.Create(args[0]))
    new DataBuilder().Serialize(file, root);

Root loaded;
using (var file = File.OpenRead(args[0]))
    loaded = (Root)new DataBuilder().Deserialize(file, null, typeof(Root));

Console.WriteLine($"user {loaded.userdata.key}, package {loaded.packages[0].name}");
foreach (var level in loaded.packages[0].levels)
    Console.WriteLine($"level {level.num}: {level.bubbles.Length} bubbles, {level.boardCondition.moveCount} moves");
