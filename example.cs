#:project src
#:property PublishAot=false
// Does the host's part: loads the plugin as the loader does, then spawns two stations as the game does.
using System;
using System.Reflection;
using CG.Ship.Modules;
using DismantleAllStationsMod;
using Photon.Pun;

typeof(DismantleAllStationsPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!
    .Invoke(new DismantleAllStationsPlugin(), null);
foreach (object[] data in new[] { new object[] { 1, "hull", 9, true, 2, 40 }, new object[] { 1, "engine", 2, 75 } })
{
    var station = new CellModule();
    station.OnPhotonInstantiate(new PhotonMessageInfo { photonView = new PhotonView { InstantiationData = data } });
    Console.WriteLine("Station read: " + string.Join(", ", station.ParsedData));
}
