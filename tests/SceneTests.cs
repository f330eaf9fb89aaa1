/*
 * Tests each scene component alone on a fresh engine, with 0.1 s frames on a 960 by 540 screen.
 * Each test sets positions, touches and keys, then reads back clones, rotations, recorded calls
 * and files. Rows lists the z of each object with a name, in Engine.objects order, which is
 * creation order.
 */
using System.IO;
using System.Linq;
using SkiaSharp;
using UnityEngine;
using static UnityEngine.TouchPhase;
using Xunit;

public class SceneTests : SceneTest
{
    private static float[] Rows(string name) => Engine.objects.Where(clone => clone.name == name).Select(clone => clone.transform.position.z).ToArray();

    [Fact]
    public void EndlessRoadLaysTilesAroundThePlayerAndMovesThoseLeftBehind()
    {
        GameObject tile = new GameObject("Tile");
        tile.AddComponent<Renderer>().bounds = new Bounds { min = new Vector3(-2, 0, -5), max = new Vector3(2, 0, 5) };
        EndlessRoad road = new GameObject("Road").AddComponent<EndlessRoad>();
        (road.instanceObject, road.playerPosition) = (tile, new GameObject("Player").transform);
        road.instanceCountForward = road.instanceCountBackward = 2;

        Steps(1);
        // Tiles are 10 long, two each way: four copies from -20 to 10, with the template
        // deactivated.
        Assert.Equal(new float[] { -20, -10, 0, 10 }, Rows("Tile(Clone)"));
        Assert.False(tile.activeSelf);
        road.playerPosition.position = new Vector3(0, 0, 25);
        Steps(1);
        // Rows keep clone order: the first three moved to 20, 30 and 40 while the fourth stayed at
        // 10; back at 0, the second and third go to -10 and 0.
        Assert.Equal(new float[] { 20, 30, 40, 10 }, Rows("Tile(Clone)"));
        road.playerPosition.position = new Vector3(0, 0, 0);
        Steps(1);
        Assert.Equal(new float[] { 20, -10, 0, 10 }, Rows("Tile(Clone)"));
    }

    [Fact]
    public void TrafficCarsAppearBehindThePlayersBoundAtRandomGapsMoveAndGoOutOfBounds()
    {
        Traffic traffic = new GameObject("Traffic").AddComponent<Traffic>();
        (traffic.trafficCars, traffic.playerPosition) = (new[] { new GameObject("Car") }, new GameObject("Player").transform);

        Steps(20, () => Rows("Car(Clone)").Length == 1);
        // The newest object, taken as the first clone; it appears 48 to 50 behind the player at 0.
        Transform first = Engine.objects.Last().transform;
        Assert.InRange(first.position.z, -50, -48);
        Steps(20, () => Rows("Car(Clone)").Length == 2);
        Assert.InRange(first.position.z - Rows("Car(Clone)")[1], 10, 20);
        float z = first.position.z;
        Steps(5);
        // Five frames are 0.5 s, so 10 along z is 20 a second.
        Assert.Equal(z + 10, first.position.z, 3);
        Steps(50);
        Assert.DoesNotContain(first.gameObject, Engine.objects);
    }

    private class Recorder : MonoBehaviour
    {
        public string calls = "";

        /// <summary>
        /// These are private, so they are reached by name through reflection, as Engine.Send finds
        /// non-public methods.
        /// </summary>
        void Down() => calls += "down ";

        void Pressed() => calls += "pressed ";

        void Up() => calls += "up ";
    }

    [Fact]
    public void TextureButtonSendsItsEventsForATouchInsideItsRectOnTheVirtualScreen()
    {
        TextureButton button = new GameObject("Button").AddComponent<TextureButton>();
        (button.centerX, button.centerY, button.width, button.height) = (960, 540, 200, 100);
        Recorder recorder = button.gameObject.AddComponent<Recorder>();
        button.eventTarget = recorder;
        (button.buttonDownEvent, button.buttonPressedEvent, button.buttonUpEvent) = ("Down", "Pressed", "Up");

        // Scaled by two, inside's x of 1040 falls within the button's 860 to 1060 and outside's
        // 1080 does not; both y values lie within 490 to 590 from either edge.
        Vector2 inside = new(520, 290), outside = new(540, 270);
        foreach (Touch[] touches in new Touch[][]
        {
            [new Touch(Began, outside), new Touch(Began, inside, 1)],
            [new Touch(Ended, outside), new Touch(Moved, inside, 1)],
            [new Touch(Ended, inside, 1)],
            [new Touch(Began, inside)],
            [new Touch(Moved, outside)],
            [new Touch(Moved, inside)],
            [new Touch(Canceled, inside), new Touch(Began, inside, 10)]
        })
        {
            Input.touches = touches;
            Steps(1);
        }
        // By frame: down, pressed, up, down, up as the finger moves out, down as it moves back,
        // then pressed up.
        Assert.Equal("down pressed up down up down pressed up ", recorder.calls);
    }

    [Fact]
    public void LookAtFacesItsTargetEveryFrame()
    {
        LookAt lookAt = new GameObject("Camera").AddComponent<LookAt>();
        lookAt.transform.position = new Vector3(1, 2, 3);
        lookAt.target = new GameObject("Target").transform;

        lookAt.target.position = new Vector3(4, -2, 3);
        Steps(1);
        // Direction 3, -4, 0 has length 5, giving forward 0.6, -0.8, 0.
        AssertNear(new Vector3(0.6f, -0.8f, 0), lookAt.transform.rotation * Vector3.forward);
        lookAt.target.position = new Vector3(1, 2, -7);
        Steps(1);
        AssertNear(new Vector3(0, 0, -1), lookAt.transform.rotation * Vector3.forward);
    }

    [Fact]
    public void RotateTurnsFactorDegreesASecondAboutUp()
    {
        new GameObject("Wheel").AddComponent<Rotate>().factor = 9;
        Steps(100);
        // 100 frames of 0.1 s at 9 degrees a second make 90 about up: forward 0, 0, 1 becomes 1,
        // 0, 0.
        AssertNear(new Vector3(1, 0, 0), Engine.objects[0].transform.rotation * Vector3.forward);
    }

    private static void AssertNear(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.001f, expected + " != " + actual);

    [Fact]
    public void QuitEndsPlayOnEscape()
    {
        new GameObject("Game").AddComponent<Quit>();
        Input.keysDown.Add(KeyCode.Escape);
        // The key is down for this one frame only; Engine.Step clears keysDown after it.
        Steps(1);
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void CaptureScreenshotWritesTheNextNumberedPngOfTheScreensSizeOnEachSpace()
    {
        // A new empty current directory, so only the screenshots are listed.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        new GameObject("Game").AddComponent<CaptureScreenshot>();
        Input.keysDown.Add(KeyCode.Space);
        // Space is down for the first of the two frames only, giving one file; the next Space
        // makes Screenshot1.
        Steps(2);
        Input.keysDown.Add(KeyCode.Space);
        Steps(1);

        Assert.Equal(new[] { "Screenshot0.png", "Screenshot1.png" }, Directory.GetFiles(".").Select(Path.GetFileName).Order());
        Assert.Equal(new SKSizeI(960, 540), SKBitmap.Decode("Screenshot1.png").Info.Size);
    }
}
