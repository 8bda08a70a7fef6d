/*
 * Each test rebuilds the game scene with Scenes.LoadGame, then builds track pieces through
 * Scenes.Piece or taps through Scenes.Tap and reads the placed children's names and world
 * positions. AssertFilled is the shared check of an obstacle layout: spacing, shapes, coins, end
 * point and alternating sides. The tests run one at a time because they share static state:
 * Engine's lists, GameController.instance, MainClass.instance and Scenes.special.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameSceneTests
{
    /// <summary>
    /// Children come back in the order they were parented, since the parent setter appends, and
    /// that order is the spawner's placement order.
    /// </summary>
    static List<Transform> Children(Transform piece) =>
        Enumerable.Range(0, piece.childCount).Select(piece.GetChild).ToList();

    /// <summary>
    /// Above the axis wins first, then right, then below, else 4; a child at (0, 1.25) is side 1.
    /// </summary>
    static int Side(Vector3 p) => p.y > 0 ? 1 : p.x > 0 ? 2 : p.y < 0 ? 3 : 4;

    /// <summary>
    /// Obstacles step apart from firstZ up to the piece's z plus 50, each named by shape(i); a coin,
    /// 3 units earlier, follows obstacle i when i is a non-zero multiple of coinEvery; no two
    /// placements in a row share a side.
    /// </summary>
    static void AssertFilled(Transform piece, List<Transform> placed, float firstZ, float step, int coinEvery,
                             System.Func<int, string, bool> shape)
    {
        var obstacles = placed.Where(c => c.gameObject.name != "coin(Clone)").ToList();
        for (int i = 0; i < obstacles.Count; i++)
        {
            // Obstacle i sits at firstZ + i * step; with firstZ 55 and step 6, obstacle 2 is at
            // 67.
            Assert.Equal(firstZ + i * step, obstacles[i].position.z, 3);
            Assert.True(shape(i, obstacles[i].gameObject.name), i + ": " + obstacles[i].gameObject.name);
            int at = placed.IndexOf(obstacles[i]);
            bool coin = at + 1 < placed.Count && placed[at + 1].gameObject.name == "coin(Clone)";
            // A coin must come right after obstacle i in placement order exactly when i is a
            // non-zero multiple; with coinEvery 3, coins follow obstacles 3, 6, 9 and so on.
            Assert.Equal(i % coinEvery == 0 && i != 0, coin);
            if (coin)
                Assert.Equal(obstacles[i].position.z - 3, placed[at + 1].position.z, 3);
        }
        // The last obstacle lies within one step below the piece's z + 50; for a piece at 100 with
        // step 6, that is 144.001 to 150.
        Assert.InRange(obstacles.Last().position.z, piece.position.z + 50 - step + 0.001f, piece.position.z + 50);
        // Coins count as placements here, so a coin may not share a side with the obstacle before
        // or after it.
        for (int i = 1; i < placed.Count; i++)
            Assert.NotEqual(Side(placed[i - 1].position), Side(placed[i].position));
    }

    [Fact]
    public void FirstNormalPieceLeadsWithACubeOneGapBeforeItsObstacles()
    {
        Scenes.LoadGame();
        var children = Children(Scenes.Piece("normal", 0, true));

        Assert.Equal("cube(Clone)", children[0].gameObject.name);
        // The leading cube sits one gap (5) before the first obstacle at -25.
        Assert.Equal((0f, 1.25f, -30f), (children[0].position.x, children[0].position.y, children[0].position.z));
        AssertFilled(children[0].parent, children.Skip(1).ToList(), -25, 5, 3, (i, name) => name == "cube(Clone)");
    }

    /// <summary>
    /// Each row gives a score, the obstacle spacing it should give, whether triangles may appear,
    /// and every how many obstacles a triForm replaces one (0 for never).
    /// </summary>
    [Theory]
    [InlineData(75, 5, false, 0)]
    [InlineData(135, 6, true, 0)]
    [InlineData(200, 7, true, 4)]
    [InlineData(201, 8, true, 3)]
    public void ScoreBandsChooseShapesAndSpacing(int score, float step, bool triangles, int triFormEvery)
    {
        Scenes.LoadGame();
        GameController.instance.score = score;
        var piece = Scenes.Piece("normal", 100, false);
        // Scores above 59 can add the unlock item, which is not part of the layout.
        var placed = Children(piece).Where(c => c.gameObject.name != "specialCubeCrazy(Clone)").ToList();

        AssertFilled(piece, placed, 55, step, 3, (i, name) =>
            triFormEvery > 0 && i % triFormEvery == 0 && i != 0 ? name == "triForm(Clone)"
            : name == "cube(Clone)" || triangles && name == "triangle(Clone)");
    }

    [Theory]
    [InlineData("normal", "specialCubeCrazy(Clone)")]
    [InlineData("crazy", "specialCubeBigCube(Clone)")]
    public void UnlockItemComesAboveFiftyNineOnlyWhileItsModeIsLocked(string mode, string item)
    {
        Scenes.LoadGame();
        // Each count sums over 40 pieces, since whether an item appears is left to chance.
        int Items(int score, bool unlocked)
        {
            GameController.instance.score = score;
            // Both unlock flags are set together, so each mode sees its next mode locked or
            // unlocked as the case asks.
            MainClass.instance.CrazyUnlocked = MainClass.instance.BigCubeUnlocked = unlocked;
            return Enumerable.Range(0, 40).Sum(_ => Children(Scenes.Piece(mode, 0, false)).Count(c => c.gameObject.name == item));
        }

        Assert.Equal(0, Items(59, false));
        Assert.False(GameController.instance.spawnSpecial);
        Assert.Equal(0, Items(60, true));
        // At 60 with the mode locked, forty pieces give at least one item and no more than forty.
        Assert.InRange(Items(60, false), 1, 40);
        if (mode == "normal")
            Assert.True(GameController.instance.spawnSpecial);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(112)]
    [InlineData(238)]
    [InlineData(341)]
    public void CrazyPiecePlacesTrianglesOneGapApartWithACoinEveryFifth(int score)
    {
        Scenes.LoadGame();
        GameController.instance.score = score;
        // With the big-cube mode unlocked, the crazy piece adds no specialCubeBigCube, so only
        // triangles and coins remain for AssertFilled.
        MainClass.instance.BigCubeUnlocked = true;
        var piece = Scenes.Piece("crazy", 0, false);

        AssertFilled(piece, Children(piece), -45, 5, 5, (i, name) => name == "triangle(Clone)");
    }

    [Theory]
    [InlineData(0)]
    [InlineData(101)]
    public async System.Threading.Tasks.Task BigCubePiecePlacesBigCubesOneGapApartAtAnyScore(int score)
    {
        Scenes.LoadGame();
        GameController.instance.score = score;
        // A spawner that never finishes fails here with a TimeoutException instead of hanging the run.
        var piece = await System.Threading.Tasks.Task.Run(() => Scenes.Piece("bigcube", 0, false)).WaitAsync(System.TimeSpan.FromSeconds(10));

        // Scenes.Piece sets the gap to 10 for this mode, which matches the step here; the first
        // obstacle comes at -40.
        AssertFilled(piece, Children(piece), -40, 10, 2, (i, name) => name == "bigCube(Clone)");
    }

    [Fact]
    public void TapInTheUpperHalfFlipsTheSpecialObjectBetweenZeroAndMinusNinety()
    {
        Scenes.LoadGame();

        // The screen is 800 high, so 401 lies in the upper half; the first tap turns to -90, and
        // the next one turns back to 0.
        Assert.Equal(-90, Scenes.Tap(10, 401));
        Assert.Equal(0, Scenes.Tap(10, 700));
    }

    [Fact]
    public void LowerHalfTapOrNoRunningGameLeavesTheSpecialObject()
    {
        Scenes.LoadGame();

        // A y of 400 is not in the upper half, so the tap leaves the angle at 0.
        Assert.Equal(0, Scenes.Tap(10, 400));
        GameController.instance.isPlaying = false;
        Assert.Equal(0, Scenes.Tap(10, 700));
    }
}
