// Stands in for the game's own data types (the game's assembly), with only what the serializer names.
using System.Collections.Generic;

namespace Framework.Data
{
  public class SoundData : SolvaRexData.GameData { }
  public class AchievementData : SolvaRexData.GameData { }
  public class LocalizedStringData : SolvaRexData.GameData { }
  public class InAppBundleData { }
  public class SpineSwitchableData { }
  public class SpineSwitchablePresetData { }

  public class Vector2Data
  {
    public float x, y;
  }

  public class Vector3Data
  {
    public float x, y, z;
  }

  public class QuaternionData
  {
    public float x, y, z, w;
  }

  public class Color3Data
  {
    public float r, g, b;
  }

  public class Color4Data
  {
    public float r, g, b, a;
  }

  public class IntData
  {
    public int value;
  }

  public class FloatData
  {
    public float value;
  }

  public class StringData
  {
    public string value;
  }

  public class TimeData
  {
    public enum TimeType { }

    public TimeType type;
    public long value;
  }

  public class TimeLength
  {
    public TimeUnit unit;
    public float length;
  }

  public enum TimeUnit { }
}

namespace Framework.Core
{
  public class ByteData
  {
    public byte[] value;
  }
}

namespace Framework.AssetManagement.Patch
{
  public class AssetIndex
  {
    public Dictionary<string, PackageInfo> packages = new Dictionary<string, PackageInfo>();
  }

  public class PackageInfo
  {
    public PackageType type;
  }

  public enum PackageType { }
}

namespace Framework.SolvaRexWin
{
  public class OBWElementModel
  {
    public string name;
  }

  public class OBWReferenceModel : OBWElementModel { }
  public class OBWSkeletonModel : OBWElementModel { }
  public class OBWToggleModel : OBWElementModel { }
  public class OBWContainerModel : OBWElementModel { }
  public class OBWLabelModel : OBWElementModel { }
  public class OBWEditTextModel : OBWElementModel { }
  public class OBWImageModel : OBWElementModel { }
  public class OBWProgressBarModel : OBWElementModel { }
  public class OBWPrefabModel : OBWElementModel { }
  public class OBWButtonModel : OBWElementModel { }
  public class OBWScrollAreaModel : OBWElementModel { }
  public class OBWScrollBarModel : OBWElementModel { }
  public class OBWSpriteModel : OBWElementModel { }
  public class OBWBehaviorModel { }

  public enum OBWStretch { }
  public enum OBWTextAlignment { }
  public enum OBWLabelEffect { }
  public enum OBWLabelVerticalAlign { }
  public enum OBWLabelOverflow { }
  public enum OBWInputType { }
  public enum OBWKeyboardType { }
  public enum OBWValidationType { }
  public enum OBWReturnKeyBehaviour { }
  public enum OBWCameraMode { }
  public enum OBWScrollMovement { }
  public enum OBWAnchorPoint { }
  public enum OBWScrollBarDirection { }
}

namespace Framework.SocialManagement
{
  public class Achievement { }
}
