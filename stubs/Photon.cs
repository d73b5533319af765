// Plain stand-in for Photon PUN's view and message info, which can't be had here.
namespace Photon.Pun
{
    public class PhotonView
    {
        private object[] instantiationDataField;

        public object[] InstantiationData
        {
            get { return instantiationDataField; }
            set { instantiationDataField = value; }
        }
    }

    public struct PhotonMessageInfo
    {
        public PhotonView photonView;
    }
}
