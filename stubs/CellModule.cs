// Plain stand-in for the game's station and its instantiation data parser, which can't be had here.
using System.Collections.Generic;
using Photon.Pun;

namespace CG.Ship.Modules
{
    public class CellModule
    {
        public Dictionary<int, object> ParsedData { get; private set; }

        public void OnPhotonInstantiate(PhotonMessageInfo info)
        {
            ParsedData = InstantiationDataParser.ParseInstantiationData(info.photonView.InstantiationData);
        }
    }

    public static class InstantiationDataParser
    {
        public static Dictionary<int, object> ParseInstantiationData(object[] data)
        {
            var dictionary = new Dictionary<int, object>();
            for (int index = 0; data != null && index + 1 < data.Length; index += 2)
            {
                dictionary[(int)data[index]] = data[index + 1];
            }
            return dictionary;
        }
    }
}
