/*
 * Turns protobuf input back into objects. Deserialize maps an integer key to one concrete type and
 * passes the reader to a generic loop, Read, which walks field headers until the message ends and
 * hands each field to a per-type callback. Types that have no callback are still created, but
 * every field they carry is skipped. Base types that have subtypes first look for a header at 100
 * plus a subtype key and recurse through ProtoReader.ReadObject, so the subtype's instance is made
 * first and then filled with the base fields that follow it. GetKeyImpl does the reverse lookup
 * from a System.Type to its key through knownTypes, a table shared with the writing half of the
 * class.
 */
using System.Collections.Generic;
using Framework.AssetManagement.Patch;
using Framework.Data;
using Framework.Core;
using Framework.SolvaRexWin;
using SolvaRexData;
using Sup;
using Sup.Data;
using ProtoBuf;

public sealed partial class ProtobufSerializer
{
  /// <summary>
  /// Type-to-key table consulted by GetKeyImpl. A key found here is the same number the switch in
  /// Deserialize dispatches on, so an entry and its case must stay in step.
  /// </summary>
  private static readonly Dictionary<System.Type, int> knownTypes;

  /// <summary>
  /// Resolves a type to its key for the protobuf runtime. A type absent from knownTypes gives -1,
  /// the value that signals an unknown type, and -1 matches no case in Deserialize.
  /// </summary>
  protected override int GetKeyImpl(System.Type key)
  {
    int slot;
    return knownTypes.TryGetValue(key, out slot) ? slot : -1;
  }

  /// <summary>
  /// Entry point for reading one object whose type is identified by key: the counterpart of
  /// Serialize, reading what its writer wrote into value when one is given, else into a new
  /// instance of the key's type. An enum's field header has been read by the caller already.
  /// </summary>
  protected override object Deserialize(int key, object value, ProtoReader source)
  {
    // Keys 0 to 96 are message types read field by field through Read. Keys 97 to 130 are enums or
    // key-value pairs, each read as one value. Any other key falls out of the switch.
    switch (key)
    {
    // Keys 0 to 45 are the subtypes listed in subtypeKeys. Each is read with no field callback, so
    // the call only creates the instance (or keeps value) and skips the subtype's own fields. Base
    // fields are filled in by the base's Read once this returns.
    case 0:
      return Read<Sup.Data.ABTestingData>(value, source);
    case 1:
      return Read<Sup.Data.CharacterData>(value, source);
    case 2:
      return Read<Sup.Data.CarData>(value, source);
    case 3:
      return Read<Sup.Data.StageKitData>(value, source);
    case 4:
      return Read<Sup.Data.LevelEditorData>(value, source);
    case 5:
      return Read<Sup.PopUpData>(value, source);
    case 6:
      return Read<Sup.Data.RoomData>(value, source);
    case 7:
      return Read<Sup.Data.SupGameData>(value, source);
    case 8:
      return Read<Sup.Data.ResourcesPackData>(value, source);
    case 9:
      return Read<Sup.Data.DailyLoginSerieData>(value, source);
    case 10:
      return Read<Sup.Data.TipsCategoryData>(value, source);
    case 11:
      return Read<Sup.XpTableData>(value, source);
    case 12:
      return Read<Sup.TutorialData>(value, source);
    case 13:
      return Read<Sup.Data.RaceData>(value, source);
    case 14:
      return Read<Sup.Data.PrizePoolData>(value, source);
    case 15:
      return Read<Sup.Data.ObjectiveData>(value, source);
    case 16:
      return Read<Sup.Data.EventData>(value, source);
    case 17:
      return Read<Sup.Data.EventSeriesData>(value, source);
    case 18:
      return Read<Sup.Data.LeaderBoardRewardData>(value, source);
    case 19:
      return Read<Sup.Data.LeaderBoardDefinitionData>(value, source);
    case 20:
      return Read<Sup.Data.SpecialOfferData>(value, source);
    case 21:
      return Read<Sup.Data.ChestData>(value, source);
    case 22:
      return Read<GameScripts.GameModificatorData>(value, source);
    case 23:
      return Read<Sup.ChestCycleData>(value, source);
    case 24:
      return Read<Framework.Data.SoundData>(value, source);
    case 25:
      return Read<Framework.Data.AchievementData>(value, source);
    case 26:
      return Read<Framework.Data.LocalizedStringData>(value, source);
    // Each closed GameDataReference<T> is a subtype of the non-generic GameDataReference at key
    // 78, and like the other subtypes it only gets created here.
    case 27:
      return Read<SolvaRexData.GameDataReference<GameScripts.GameModificatorData>>(value, source);
    case 28:
      return Read<SolvaRexData.GameDataReference<Framework.Data.SoundData>>(value, source);
    case 29:
      return Read<SolvaRexData.GameDataReference<Sup.Data.PrizePoolData>>(value, source);
    case 30:
      return Read<SolvaRexData.GameDataReference<Sup.Data.CarData>>(value, source);
    case 31:
      return Read<SolvaRexData.GameDataReference<Sup.Data.RaceData>>(value, source);
    case 32:
      return Read<SolvaRexData.GameDataReference<Sup.Data.ChestData>>(value, source);
    case 33:
      return Read<Framework.SolvaRexWin.OBWReferenceModel>(value, source);
    case 34:
      return Read<Framework.SolvaRexWin.OBWSkeletonModel>(value, source);
    case 35:
      return Read<Framework.SolvaRexWin.OBWToggleModel>(value, source);
    case 36:
      return Read<Framework.SolvaRexWin.OBWContainerModel>(value, source);
    case 37:
      return Read<Framework.SolvaRexWin.OBWLabelModel>(value, source);
    case 38:
      return Read<Framework.SolvaRexWin.OBWEditTextModel>(value, source);
    case 39:
      return Read<Framework.SolvaRexWin.OBWImageModel>(value, source);
    case 40:
      return Read<Framework.SolvaRexWin.OBWProgressBarModel>(value, source);
    case 41:
      return Read<Framework.SolvaRexWin.OBWPrefabModel>(value, source);
    case 42:
      return Read<Framework.SolvaRexWin.OBWButtonModel>(value, source);
    case 43:
      return Read<Framework.SolvaRexWin.OBWScrollAreaModel>(value, source);
    case 44:
      return Read<Framework.SolvaRexWin.OBWScrollBarModel>(value, source);
    case 45:
      return Read<Framework.SolvaRexWin.OBWSpriteModel>(value, source);
    // GameData owns subtype keys 0 to 26, so a header from 100 to 126 is the nested subtype
    // message and field 1 is the id. Example: a CarData written by WriteGameData yields field 102
    // and then field 1. 102 - 100 = 2 lies in 0..26, so key 2 creates a CarData, and field 1 then
    // sets its id on that object, so the caller gets a CarData typed as GameData.
    case 46:
      return Read<SolvaRexData.GameData>(value, source, ReadGameData, 0, 26);
    case 47:
      return Read<Sup.Data.ABTestingValue>(value, source);
    // From here on, several value-like types pass a callback whose field numbers mirror the Write
    // method of the same type.
    case 48:
      return Read<Sup.Data.SceneAndDurationData>(value, source, ReadSceneAndDurationData);
    case 49:
      return Read<Sup.Data.WheelData>(value, source);
    case 50:
      return Read<Sup.Data.ItrvlBoostData>(value, source);
    case 51:
      return Read<Sup.Data.SkinData>(value, source);
    case 52:
      return Read<Sup.Data.StageData>(value, source);
    case 53:
      return Read<Sup.Data.UpgradeData>(value, source);
    case 54:
      return Read<Sup.Data.PerformanceModificatorData>(value, source);
    case 55:
      return Read<Sup.Data.StatData>(value, source);
    case 56:
      return Read<Sup.Data.ChunkCateg>(value, source);
    case 57:
      return Read<Sup.Data.LevelChunkData>(value, source);
    // Sup.Data.TimeData and Framework.Data.TimeData (key 92) are separate types with the same
    // layout. Overload resolution on T decides which ReadTimeData is passed.
    case 58:
      return Read<Sup.Data.TimeData>(value, source, ReadTimeData);
    case 59:
      return Read<Sup.Data.RewardData>(value, source);
    case 60:
      return Read<Sup.Data.RangedRewardData>(value, source);
    case 61:
      return Read<Sup.Data.CurrencyPackData>(value, source);
    case 62:
      return Read<Sup.Data.TimeLength>(value, source, ReadTimeLength);
    case 63:
      return Read<Sup.Data.LootData>(value, source);
    case 64:
      return Read<Sup.Data.CostData>(value, source);
    case 65:
      return Read<Sup.Data.DailyLoginBonus>(value, source);
    case 66:
      return Read<Sup.Data.TipsData>(value, source);
    case 67:
      return Read<Sup.XpLevelData>(value, source);
    case 68:
      return Read<Sup.TutorialDialogData>(value, source);
    case 69:
      return Read<Sup.IntInterval>(value, source, ReadIntInterval);
    case 70:
      return Read<Sup.FloatInterval>(value, source, ReadFloatInterval);
    case 71:
      return Read<Sup.DecayData>(value, source);
    case 72:
      return Read<Sup.Color4BData>(value, source, ReadColor4BData);
    case 73:
      return Read<Sup.Data.EventStageData>(value, source);
    case 74:
      return Read<Sup.Data.AICarData>(value, source);
    case 75:
      return Read<DrawFromPoolData>(value, source);
    case 76:
      return Read<ChestCycleStepData>(value, source);
    case 77:
      return Read<Framework.Data.Vector3Data>(value, source, ReadVector3Data);
    // The non-generic GameDataReference base owns keys 27 to 32, so its subtype messages arrive in
    // fields 127 to 132.
    case 78:
      return Read<SolvaRexData.GameDataReference>(value, source, ReadGameDataReference, 27, 32);
    case 79:
      return Read<Framework.Data.IntData>(value, source, ReadIntData);
    case 80:
      return Read<Framework.AssetManagement.Patch.AssetIndex>(value, source, ReadAssetIndex);
    case 81:
      return Read<Framework.AssetManagement.Patch.PackageInfo>(value, source, ReadPackageInfo);
    case 82:
      return Read<Framework.Core.ByteData>(value, source, ReadByteData);
    case 83:
      return Read<Framework.Data.InAppBundleData>(value, source);
    case 84:
      return Read<Framework.Data.SpineSwitchableData>(value, source);
    case 85:
      return Read<Framework.Data.SpineSwitchablePresetData>(value, source);
    case 86:
      return Read<Framework.Data.StringData>(value, source, ReadStringData);
    case 87:
      return Read<Framework.Data.FloatData>(value, source, ReadFloatData);
    case 88:
      return Read<Framework.Data.Vector2Data>(value, source, ReadVector2Data);
    case 89:
      return Read<Framework.Data.QuaternionData>(value, source, ReadQuaternionData);
    case 90:
      return Read<Framework.Data.Color3Data>(value, source, ReadColor3Data);
    case 91:
      return Read<Framework.Data.Color4Data>(value, source, ReadColor4Data);
    case 92:
      return Read<Framework.Data.TimeData>(value, source, ReadTimeData);
    case 93:
      return Read<Framework.Data.TimeLength>(value, source, ReadTimeLength);
    case 94:
      return Read<Framework.SolvaRexWin.OBWBehaviorModel>(value, source);
    // OBWElementModel is the base of the OBW models at keys 33 to 45, which arrive in fields 133
    // to 145, ahead of the name in field 1.
    case 95:
      return Read<Framework.SolvaRexWin.OBWElementModel>(value, source, ReadOBWElementModel, 33, 45);
    case 96:
      return Read<Framework.SocialManagement.Achievement>(value, source);
    // Enum keys: the caller has already consumed the field header, so the value is the next
    // varint, cast to the enum. A C# cast does not check range, so a number with no named member
    // is kept as is.
    case 97:
      return (Sup.Data.BoostType)source.ReadInt32();
    case 98:
      return (Sup.Data.WheelType)source.ReadInt32();
    case 99:
      return (Sup.Data.UpgradeType)source.ReadInt32();
    case 100:
      return (Sup.Data.ChunkType)source.ReadInt32();
    case 101:
      return (Sup.Data.TimeData.TimeType)source.ReadInt32();
    case 102:
      return (Sup.Data.CurrencyType)source.ReadInt32();
    case 103:
      return (Sup.Data.Currency)source.ReadInt32();
    case 104:
      return (Framework.Data.TimeUnit)source.ReadInt32();
    case 105:
      return (Sup.TutorialOpeningBehavior)source.ReadInt32();
    case 106:
      return (Sup.TutorialDisplaySide)source.ReadInt32();
    case 107:
      return (Sup.Data.RaceType)source.ReadInt32();
    case 108:
      return (Sup.Data.RaceObjective)source.ReadInt32();
    case 109:
      return (Sup.Data.CardType)source.ReadInt32();
    case 110:
      return (Sup.Data.AI_TYPE)source.ReadInt32();
    case 111:
      return (Sup.Data.LeaderBoardDefinitionData.LeaderBoardOnEndBehaviour)source.ReadInt32();
    case 112:
      return (Sup.Data.LeaderBoardDefinitionData.LeaderBoardUpdateScoreBehaviour)source.ReadInt32();
    case 113:
      return (Sup.Data.LeaderBoardDefinitionData.LeaderBoardScoreFormat)source.ReadInt32();
    // String-to-string pair whose value is read directly with ReadString.
    case 114:
      return ReadKeyValuePair(source, source.ReadString);
    // The pair used by AssetIndex. Its value is a nested PackageInfo read through key 81 starting
    // from null, so Read creates a new PackageInfo for it.
    case 115:
      return ReadKeyValuePair(source, () => (Framework.AssetManagement.Patch.PackageInfo)ProtoReader.ReadObject(null, 81, source));
    case 116:
      return (Framework.AssetManagement.Patch.PackageType)source.ReadInt32();
    case 117:
      return (Framework.Data.TimeData.TimeType)source.ReadInt32();
    case 118:
      return (Framework.SolvaRexWin.OBWStretch)source.ReadInt32();
    case 119:
      return (Framework.SolvaRexWin.OBWTextAlignment)source.ReadInt32();
    case 120:
      return (Framework.SolvaRexWin.OBWLabelEffect)source.ReadInt32();
    case 121:
      return (Framework.SolvaRexWin.OBWLabelVerticalAlign)source.ReadInt32();
    case 122:
      return (Framework.SolvaRexWin.OBWLabelOverflow)source.ReadInt32();
    case 123:
      return (Framework.SolvaRexWin.OBWInputType)source.ReadInt32();
    case 124:
      return (Framework.SolvaRexWin.OBWKeyboardType)source.ReadInt32();
    case 125:
      return (Framework.SolvaRexWin.OBWValidationType)source.ReadInt32();
    case 126:
      return (Framework.SolvaRexWin.OBWReturnKeyBehaviour)source.ReadInt32();
    case 127:
      return (Framework.SolvaRexWin.OBWCameraMode)source.ReadInt32();
    case 128:
      return (Framework.SolvaRexWin.OBWScrollMovement)source.ReadInt32();
    case 129:
      return (Framework.SolvaRexWin.OBWAnchorPoint)source.ReadInt32();
    case 130:
      return (Framework.SolvaRexWin.OBWScrollBarDirection)source.ReadInt32();
    }
    // Unknown key: nothing is consumed from source, and value, which may be null, is handed back.
    return value;
  }

  /// <summary>
  /// Reads the fields of one message into item, skipping those that readField does not take. A
  /// field from 100 + firstSubtype to 100 + lastSubtype holds a subtype, read through its key,
  /// which creates the subtype when no item is given yet.
  /// </summary>
  private static T Read<T>(object value, ProtoReader source, System.Func<T, int, ProtoReader, bool> readField = null, int firstSubtype = 0, int lastSubtype = -1) where T : class, new()
  {
    // value may be null. A non-null value that is not a T makes this cast throw
    // InvalidCastException.
    T item = (T)value;
    int field;
    // ReadFieldHeader returns 0 at the end of the current message, which ends the loop.
    while ((field = source.ReadFieldHeader()) > 0)
    {
      // The subtype read receives item and its result replaces item. If a base field came first,
      // item is already a plain T that the subtype's Read cannot cast to its own type. The writers
      // call WriteSubtype before any base field, which keeps the subtype header first.
      if (field - 100 >= firstSubtype && field - 100 <= lastSubtype) item = (T)ProtoReader.ReadObject(item, field - 100, source);
      else if (readField == null || !readField(item ?? (item = new T()), field, source)) source.SkipField();
    }
    // An empty message, or one with only skipped fields, still yields a fresh instance rather than
    // null.
    return item ?? new T();
  }

  /// <summary>
  /// Reads a pair message with the key string in field 1 and the value in field 2 through
  /// readValue. A missing field leaves null or default(TValue). A repeated field keeps the last
  /// copy read. Unknown fields are skipped.
  /// </summary>
  private static KeyValuePair<string, TValue> ReadKeyValuePair<TValue>(ProtoReader source, System.Func<TValue> readValue)
  {
    string key = null;
    TValue item = default(TValue);
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1) key = source.ReadString();
      else if (field == 2) item = readValue();
      else source.SkipField();
    }
    return new KeyValuePair<string, TValue>(key, item);
  }

  /// <summary>
  /// Field callbacks return true when they consumed the field and false to have Read skip it. Each
  /// mirrors the field numbers of the matching Write method. GameData has only its id, in field 1.
  /// </summary>
  private static bool ReadGameData(GameData item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.id = source.ReadString();
    return true;
  }

  /// <summary>
  /// scene is in field 1 as a string and duration in field 2 as a 32-bit float, the same numbers
  /// WriteSceneAndDurationData uses.
  /// </summary>
  private static bool ReadSceneAndDurationData(SceneAndDurationData item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.scene = source.ReadString();
      return true;
    case 2:
      item.duration = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// type is a varint cast to the nested enum, and value is a 64-bit varint, matching the two
  /// WriteVarint calls in WriteTimeData.
  /// </summary>
  private static bool ReadTimeData(Sup.Data.TimeData item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.type = (Sup.Data.TimeData.TimeType)source.ReadInt32();
      return true;
    case 2:
      item.value = source.ReadInt64();
      return true;
    }
    return false;
  }

  /// <summary>
  /// unit is a varint cast to TimeUnit and length a 32-bit float. The Framework.Data overload
  /// further down uses the same layout.
  /// </summary>
  private static bool ReadTimeLength(Sup.Data.TimeLength item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.unit = (TimeUnit)source.ReadInt32();
      return true;
    case 2:
      item.length = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// min is in field 1 and max in field 2. Both are stored exactly as read, and nothing here orders
  /// them.
  /// </summary>
  private static bool ReadIntInterval(IntInterval item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.min = source.ReadInt32();
      return true;
    case 2:
      item.max = source.ReadInt32();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Float counterpart of ReadIntInterval, with each bound stored as a fixed 32-bit value.
  /// </summary>
  private static bool ReadFloatInterval(FloatInterval item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.min = source.ReadSingle();
      return true;
    case 2:
      item.max = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Each channel travels as a varint, because WriteColor4BData widens the byte to long. ReadByte
  /// turns it back into the byte field.
  /// </summary>
  private static bool ReadColor4BData(Color4BData item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.r = source.ReadByte();
      return true;
    case 2:
      item.g = source.ReadByte();
      return true;
    case 3:
      item.b = source.ReadByte();
      return true;
    case 4:
      item.a = source.ReadByte();
      return true;
    }
    return false;
  }

  /// <summary>
  /// x, y and z are in fields 1 to 3 as 32-bit floats. A component absent from the input keeps the
  /// value the new instance was built with.
  /// </summary>
  private static bool ReadVector3Data(Vector3Data item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.x = source.ReadSingle();
      return true;
    case 2:
      item.y = source.ReadSingle();
      return true;
    case 3:
      item.z = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Only the id in field 1 is read here. The typed subtypes arrive in fields 127 to 132 and are
  /// handled by Read before this callback is consulted.
  /// </summary>
  private static bool ReadGameDataReference(GameDataReference item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.id = source.ReadString();
    return true;
  }

  private static bool ReadIntData(IntData item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.value = source.ReadInt32();
    return true;
  }

  private static bool ReadAssetIndex(AssetIndex item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    // Each field 1 is one package pair, read through key 115. The indexer assignment means a
    // repeated name overwrites the earlier entry, so the last package with that name wins, and
    // item.packages must already exist when the first pair arrives.
    KeyValuePair<string, PackageInfo> package = (KeyValuePair<string, PackageInfo>)ProtoReader.ReadObject(null, 115, source);
    item.packages[package.Key] = package.Value;
    return true;
  }

  private static bool ReadPackageInfo(PackageInfo item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.type = (PackageType)source.ReadInt32();
    return true;
  }

  /// <summary>
  /// Raw bytes sit in field 1, length-delimited.
  /// </summary>
  private static bool ReadByteData(ByteData item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    // AppendBytes adds this field's bytes to any already held in item.value. Several field 1
    // entries are therefore joined together rather than replacing each other.
    item.value = ProtoReader.AppendBytes(item.value, source);
    return true;
  }

  private static bool ReadStringData(StringData item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.value = source.ReadString();
    return true;
  }

  /// <summary>
  /// A single 32-bit float in field 1.
  /// </summary>
  private static bool ReadFloatData(FloatData item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.value = source.ReadSingle();
    return true;
  }

  private static bool ReadVector2Data(Vector2Data item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.x = source.ReadSingle();
      return true;
    case 2:
      item.y = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// x, y, z and w are in fields 1 to 4 as 32-bit floats. Nothing here normalises the quaternion.
  /// </summary>
  private static bool ReadQuaternionData(QuaternionData item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.x = source.ReadSingle();
      return true;
    case 2:
      item.y = source.ReadSingle();
      return true;
    case 3:
      item.z = source.ReadSingle();
      return true;
    case 4:
      item.w = source.ReadSingle();
      return true;
    }
    return false;
  }

  private static bool ReadColor3Data(Color3Data item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.r = source.ReadSingle();
      return true;
    case 2:
      item.g = source.ReadSingle();
      return true;
    case 3:
      item.b = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// r, g, b and a are in fields 1 to 4 as 32-bit floats, unlike Color4BData, which stores bytes as
  /// varints.
  /// </summary>
  private static bool ReadColor4Data(Color4Data item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.r = source.ReadSingle();
      return true;
    case 2:
      item.g = source.ReadSingle();
      return true;
    case 3:
      item.b = source.ReadSingle();
      return true;
    case 4:
      item.a = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Same layout as the Sup.Data overload. Which one runs is fixed at compile time by the type
  /// argument used in Deserialize.
  /// </summary>
  private static bool ReadTimeData(Framework.Data.TimeData item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.type = (Framework.Data.TimeData.TimeType)source.ReadInt32();
      return true;
    case 2:
      item.value = source.ReadInt64();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Same layout as the Sup.Data.TimeLength overload. Both cast field 1 to the same TimeUnit enum.
  /// </summary>
  private static bool ReadTimeLength(Framework.Data.TimeLength item, int field, ProtoReader source)
  {
    switch (field)
    {
    case 1:
      item.unit = (TimeUnit)source.ReadInt32();
      return true;
    case 2:
      item.length = source.ReadSingle();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Only name, in field 1, is read here. The concrete model comes from fields 133 to 145, which
  /// Read handles before this callback is consulted.
  /// </summary>
  private static bool ReadOBWElementModel(OBWElementModel item, int field, ProtoReader source)
  {
    if (field != 1) return false;
    item.name = source.ReadString();
    return true;
  }
}
