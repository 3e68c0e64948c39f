// Stand-ins for namespaces that the scripts only name in a using line (the ad SDK, the tweening
// library, the Standard Assets input, Unity's event system and networking): nothing of them is
// called, so each stands here empty.
namespace GoogleMobileAds.Api { }
namespace GreyKeys.Scripts { }
namespace DG.Tweening { }
namespace UnityStandardAssets.CrossPlatformInput { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.Networking { }
