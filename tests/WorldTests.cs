/*
 * Tests of the world around the climbing ninja: walls, map chunks, graves, hazards, the enemy
 * ninja with its shurikens, and the intro. Each test starts a run, places the ninja or spawns
 * objects through the SceneTest helpers, and advances enough frames for spawning or motion to
 * happen. It then checks positions, rotations or physics values against numbers worked out for the
 * 0.02 step. Several tests depend on heights such as 46.5, 96.5 and 116.5, at which new kinds of
 * objects are expected to appear.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    [Fact]
    public void WallsTurnTheNinjaAndLeapfrogUp()
    {
        StartRun();
        // Moving left at 10 from x -1.9 reaches a wall within two frames and turns the ninja.
        // Moving right at 20 for 12 frames reaches the other wall and turns it back.
        game.Ninja.transform.position = new Vector3(-1.9f, 0f);
        Body.velocity = new Vector2(-10f, 0f);
        Program.Frames(2);
        Assert.True(Sprite.flipX);
        Body.velocity = new Vector2(20f, 0f);
        Program.Frames(12);
        Assert.False(Sprite.flipX);
        Hold(16f);
        Program.Frames(1);
        // At 16 the walls are expected to have leapfrogged upward: walls 0 and 2 sit at 34.64,
        // which is twice wall 3's height of 17.32.
        Assert.Equal(34.64f, game.Walls[0].transform.position.y, 3);
        Assert.Equal(34.64f, game.Walls[2].transform.position.y, 3);
        Assert.Equal(17.32f, game.Walls[3].transform.position.y, 3);
    }

    [Fact]
    public void ChunksAndGravesKeepComingAndAnEnemyJoinsAt50m()
    {
        StartRun();
        SinhMap chunks = game.Map.GetComponent<SinhMap>();
        Assert.Equal(20f, chunks.NextMap.transform.position.y);
        float next = chunks.nextdistance;
        // The first queued chunk sits at 20, and nextdistance adds the gap stored for the chosen
        // index. After 150 frames past 21, the next chunk has moved to that stored height.
        Assert.Equal(20f + chunks.MapDistance[chunks.num], next);
        Hold(21f);
        Program.Frames(150);
        Assert.Equal(next, chunks.NextMap.transform.position.y, 3);
        // Graves are spaced 46.5 apart, so the first two sit at 46.5 and 93.
        Assert.Equal(46.5f, game.GroupRip.transform.GetChild(0).position.y, 3);
        Assert.Equal(93f, game.GroupRip.transform.GetChild(1).position.y, 3);
        Hold(46.5f);
        Program.Frames(1);
        GameObject enemy = GameObject.Find("AI(Clone)");
        Assert.Same(game.Camera.transform, enemy.transform.parent);
        Assert.InRange(enemy.transform.position.y, 46f, 47f);
        // At 46.5 an enemy clone appears under the camera near that height, and numAI is counted
        // as 2.
        Assert.Equal(2, game.GameManager.GetComponent<GameManager>().numAI);
    }

    [Fact]
    public void ChunkPoolWidensWithTheScore()
    {
        StartRun();
        SinhMap chunks = game.Map.GetComponent<SinhMap>();
        var picks = new List<int>[4];
        float[] heights = { 60f, 90f, 110f, 130f };
        for (int band = 0; band < 4; band++)
        {
            Hold(heights[band]);
            picks[band] = new List<int>();
            for (int i = 0; i < 12; i++)
            {
                // Zeroing nextdistance, then running 100 frames, is expected to draw a fresh chunk
                // index into num. This gives 12 draws for each height band.
                chunks.nextdistance = 0f;
                Program.Frames(100);
                picks[band].Add(chunks.num);
            }
        }
        // Worked bands: at 60 every pick falls in 1 to 4, at 90 the largest pick reaches 5 to 9,
        // at 110 picks stay within 1 to 11, and at 130 the 12 picks must not all be equal.
        Assert.InRange(picks[0].Min(), 1, 4);
        Assert.InRange(picks[0].Max(), 1, 4);
        Assert.InRange(picks[1].Max(), 5, 9);
        Assert.InRange(picks[2].Min(), 1, 11);
        Assert.InRange(picks[2].Max(), 1, 11);
        Assert.InRange(picks[3].Max(), 1, 11);
        Assert.NotEqual(picks[3].Min(), picks[3].Max());
    }

    [Fact]
    public void HazardsSpawnAboveTheNinja()
    {
        StartRun();
        Map map = game.Map.GetComponent<Map>();
        Assert.Equal(16.5f, map.GroupLantern.transform.GetChild(0).position.y, 3);
        Hold(116.5f);
        Program.Frames(200);
        // From 116.5 the hazards appear about 10 above (Gai) and 12 above (flying lantern and
        // ChongChong), while the arrow is expected at exactly y 10 near x 4.
        Assert.InRange(map.GroupGai.GetComponentInChildren<Gai>().transform.position.y, 126.3f, 126.5f);
        Assert.Equal(128.5f, map.GroupFlyingLantern.GetComponentInChildren<FlyingLantern>().transform.position.y, 3);
        Assert.InRange(map.GroupChongChong.GetComponentInChildren<ChongChong>().transform.position.y, 128.3f, 128.5f);
        GameObject arrow = GameObject.Find("Arrow(Clone)");
        Assert.Equal(10f, arrow.transform.position.y, 3);
        Assert.InRange(arrow.transform.position.x, 3.5f, 4.5f);
        // The arrow is turned to 270 degrees for dir_arrow 1 and to 90 for any other direction.
        Assert.Equal(arrow.GetComponent<Arrow>().dir_arrow == 1 ? 270f : 90f, arrow.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void HazardKindsWaitForTheirHeight()
    {
        StartRun();
        Map map = game.Map.GetComponent<Map>();
        Hold(46.5f);
        // At 46.5 only flying lanterns have spawned. Gai and ChongChong join by 96.5, and arrows
        // still have not appeared.
        Program.Frames(200);
        Assert.NotNull(map.GroupFlyingLantern.GetComponentInChildren<FlyingLantern>());
        Assert.Null(map.GroupGai.GetComponentInChildren<Gai>());
        Assert.Null(map.GroupChongChong.GetComponentInChildren<ChongChong>());
        Hold(96.5f);
        Program.Frames(200);
        Assert.NotNull(map.GroupGai.GetComponentInChildren<Gai>());
        Assert.NotNull(map.GroupChongChong.GetComponentInChildren<ChongChong>());
        Assert.Null(GameObject.Find("Arrow(Clone)"));
    }

    [Fact]
    public void EnemyNinjaPatrolsAndThrowsShurikensAtTheNinja()
    {
        StartRun();
        Hold(5f);
        Program.Frames(2);
        AI enemy = game.AI.GetComponent<AI>();
        float x = game.AI.transform.position.x;
        Program.Frames(1);
        // In one frame the enemy moves by minus direction times speedAI. Placed at x -2.65 it
        // turns to direction -1 and flips its sprite.
        Assert.Equal(x - enemy.direction * enemy.speedAI, game.AI.transform.position.x, 3);
        game.AI.transform.position = new Vector3(-2.65f, 9f);
        Program.Frames(1);
        Assert.Equal(-1, enemy.direction);
        Assert.True(game.AI.GetComponent<SpriteRenderer>().flipX);
        game.AI.transform.position = new Vector3(0f, 9f);
        // With speed zero the enemy is expected to produce a shuriken within 200 frames. The
        // shuriken is childed to the enemy at (direction × 0.48, 0.53) and turns 10 degrees after
        // one frame.
        enemy.speedAI = 0f;
        GameObject star = null;
        for (int i = 0; i < 200 && star == null; i++)
        {
            Program.Frames(1);
            star = GameObject.Find("Shuriken(Clone)");
        }
        Assert.Same(game.AI.transform, star.transform.parent);
        Assert.Equal(1.428571f, star.transform.localScale.x);
        Assert.Equal(enemy.direction * 0.48f, star.transform.localPosition.x, 3);
        Assert.Equal(0.53f, star.transform.localPosition.y, 3);
        Program.Frames(1);
        Assert.Equal(10f, star.transform.eulerAngles.z, 3);
        Program.Frames(100);
        Shuriken thrown = star.GetComponent<Shuriken>();
        // After 100 frames the shuriken has been released: unparented, without gravity, falling,
        // and playing one of its own clips.
        Assert.Null(star.transform.parent);
        Assert.Equal(0f, star.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(star.GetComponent<Rigidbody2D>().velocity.y < 0f);
        Assert.Equal(1.7f, thrown.ForceShuriken);
        Assert.True(star.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(star.GetComponent<AudioSource>().clip, thrown.shurikensounds);
    }

    [Fact]
    public void ShurikensGoAwayBelowTheNinjaOrOnceLostAndEnemiesStop()
    {
        StartRun();
        Hold(5f);
        Program.Frames(2);
        // A shuriken 11 below the ninja at 5 is removed within a frame.
        Spawn(game.Shuriken, 0f, -6f);
        Program.Frames(1);
        Assert.Null(GameObject.Find("Shuriken(Clone)"));
        Sprite.enabled = false;
        Program.Frames(1);
        Assert.True(game.GameManager.GetComponent<GameManager>().lost);
        // With the sprite off the manager reports lost, new shurikens are removed, and the enemy
        // no longer moves.
        Spawn(game.Shuriken, 0f, 8f);
        float x = game.AI.transform.position.x;
        Program.Frames(2);
        Assert.Null(GameObject.Find("Shuriken(Clone)"));
        Assert.Equal(x, game.AI.transform.position.x, 0.001f);
    }

    [Fact]
    public void HazardsMoveAsTheyShould()
    {
        StartRun();
        Hold(0f);
        Map map = game.Map.GetComponent<Map>();
        // Arrows at y 1 move at 4 in the direction set by dir_arrow. The one at 2.5 has no x speed
        // after two frames.
        GameObject right = Spawn(map.Arrow[0], -1f, 1f), left = Spawn(map.Arrow[0], 1f, 1f), high = Spawn(map.Arrow[0], 0f, 2.5f);
        right.GetComponent<Arrow>().dir_arrow = 1;
        left.GetComponent<Arrow>().dir_arrow = 2;
        high.GetComponent<Arrow>().dir_arrow = 1;
        GameObject near = Spawn(map.FlyingLantern[0], 0f, 3f), far = Spawn(map.FlyingLantern[0], 0f, 8f);
        far.name = "Far";
        GameObject gai = Spawn(map.Gai[0], -1.5f, 4f), spinner = Spawn(map.ChongChong[0], 1.5f, -2f);
        Program.Frames(1);
        Assert.Equal(3f, spinner.transform.eulerAngles.z, 3);
        Program.Frames(1);
        Assert.Equal(4f, right.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(-4f, left.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(0f, high.GetComponent<Rigidbody2D>().velocity.x);
        // The near lantern gets gravityScale -0.2, and under the stub's gravity a negative scale
        // makes it rise. The far one at 8 keeps 0 and survives, while the near one is gone by the
        // end.
        Assert.Equal(-0.2f, near.GetComponent<Rigidbody2D>().gravityScale);
        Program.Frames(8);
        float spinnerY = spinner.transform.position.y;
        float low = 4f, top = 0f;
        for (int i = 0; i < 150; i++)
        {
            Program.Frames(1);
            low = System.Math.Min(low, gai.transform.position.y);
            top = System.Math.Max(top, gai.transform.position.y);
        }
        Assert.Equal(RigidbodyConstraints2D.FreezePosition, spinner.GetComponent<Rigidbody2D>().constraints);
        // FreezePosition makes the stub skip the spinner's position update, so its height stays
        // exactly unchanged while it turns 3 degrees per frame.
        Assert.Equal(spinnerY, spinner.transform.position.y);
        // Over 150 frames the Gai spawned at 4 bobs down to about 3.88–3.91 and up to about
        // 3.95–4.01.
        Assert.InRange(low, 3.88f, 3.91f);
        Assert.InRange(top, 3.95f, 4.01f);
        Assert.Null(GameObject.Find("FlyingLantern0(Clone)"));
        Assert.Equal(0f, far.GetComponent<Rigidbody2D>().gravityScale);
        Assert.NotNull(GameObject.Find("Far"));
    }

    [Fact]
    public void IntroSlidesAndTheSwipeHintGoesOnceTheNinjaMoves()
    {
        StartRun();
        float y = game.Intro.transform.position.y;
        game.ChuKia.SetActive(false);
        Program.Frames(1);
        // With ChuKia off, the intro slides down 0.02 in one frame. A swipe plus one frame then
        // removes both SwipeUp and CaiText.
        Assert.Equal(y - 0.02f, game.Intro.transform.position.y, 4);
        Assert.True(game.CaiText.activeSelf);
        Swipe(0f, 3f);
        Program.Frames(1);
        Assert.Null(GameObject.Find("SwipeUp"));
        Assert.Null(GameObject.Find("CaiText"));
    }
}
