/*
 * Tests that once the plugin's Awake has run, spawning a station removes the pair keyed 9 from its
 * view's instantiation data before parsing, and leaves data without that key untouched. The static
 * constructor calls Awake once, by reflection, before any test runs. Spawn then passes the view to
 * CellModule.OnPhotonInstantiate.
 */
using System.Reflection;
using CG.Ship.Modules;
using Photon.Pun;
using Xunit;

namespace DismantleAllStationsMod.Tests
{
    public class StationSpawnTests
    {
        static StationSpawnTests()
        {
            // Loads the plugin as the loader does.
            typeof(DismantleAllStationsPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new DismantleAllStationsPlugin(), null);
        }

        private static CellModule Spawn(PhotonView view)
        {
            var station = new CellModule();
            station.OnPhotonInstantiate(new PhotonMessageInfo { photonView = view });
            return station;
        }

        [Fact]
        public void DeconstructionKeyIsTakenOut()
        {
            var view = new PhotonView { InstantiationData = new object[] { 1, "a", 9, true, 4, 2.5 } };
            CellModule station = Spawn(view);
            // An array can't shrink, so the view must now hold a new array: the 9/true pair is
            // gone and 1/"a", 4/2.5 keep their order.
            Assert.Equal(new object[] { 1, "a", 4, 2.5 }, view.InstantiationData);
            // These keys show that the parser saw the reduced array.
            Assert.Equal(new[] { 1, 4 }, station.ParsedData.Keys);
        }

        [Fact]
        public void DataWithoutDeconstructionKeyIsLeftAsItWas()
        {
            object[] data = { 1, "a", 4, 2.5 };
            var view = new PhotonView { InstantiationData = data };
            Spawn(view);
            // Assert.Same checks identity, so even an equal copy would fail here.
            Assert.Same(data, view.InstantiationData);
        }
    }
}
