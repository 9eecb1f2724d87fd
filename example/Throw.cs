/*
 * Builds a speaker object, then for each target tag runs a dart through a fixed sequence of engine
 * messages: Start, two Updates, a hit on that target and then on Wall, and one more Update. It
 * then prints the dart's state and the speaker's count of played sounds.
 */
#:project ../src/Darts.csproj
using UnityEngine;

// The engine's part: a scene, then a dart for each target
var speaker = new AudioSource();
// Made first, so its Awake has set SoundController.Instance before any dart exists.
new GameObject(speaker, new SoundController());
foreach (var target in new[] { "Board", "Wall" })
{
    var rb = new Rigidbody();
    var darts = new DartsScript();
    var dart = new GameObject(rb, darts);
    darts.ChangeVelocity(new(0, 1, 0));
    darts.ChangeAngularVelocity(0.5f);
    darts.SendMessage("Start");
    darts.SendMessage("Update");
    darts.SendMessage("Update");
    darts.SendMessage("OnCollisionEnter", new Collision(new Collider(target)));
    darts.SendMessage("OnCollisionEnter", new Collision(new Collider("Wall")));
    darts.SendMessage("Update");
    var e = dart.transform.eulerAngles;
    Console.WriteLine($"{target}: {rb.velocity}, angles {e.x:F2} {e.y:F2} {e.z:F2}, stuck {rb.isKinematic}, destroy delay {dart.destroyDelay?.ToString() ?? "none"}");
}
Console.WriteLine($"flying sounds: {speaker.shots}");
