// Does Unity's part to play a level: dotnet run --project example -- LEVEL ITEM...
using System;
using System.Threading;
using UnityEngine;

// Builds the player as the tests do, then each second feeds one item: x,y,z moves the player, and
// anything else is a collision with an object of that name.
Application.LoadLevel(args[0]);
var player = new GameObject("player");
player.AddComponent<gameOver>().admob = player.AddComponent<AdmobSample>();
player.AddComponent<finishScript>();
Application.isLoadingLevel = false;
player.SendMessage("Start");
foreach (var item in args[1..])
{
    Thread.Sleep(1000);
    var xyz = item.Split(',');
    if (xyz.Length == 3)
    {
        player.transform.position = new Vector3(float.Parse(xyz[0]), float.Parse(xyz[1]), float.Parse(xyz[2]));
        player.SendMessage("Update");
    }
    else
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(item) });
    Console.WriteLine(item + ": " + Application.loadedLevelName);
    // The flag was cleared after the player was built, so only a load the scripts start sets it;
    // playing stops there.
    if (Application.isLoadingLevel) break;
}
